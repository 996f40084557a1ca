/*
 * Row that keeps a config id and reads the name and description string ids from Axt_tinengCfg each
 * time its text is drawn, so ShowTinengText can run again after a language change.
 */
using UnityEngine;
using UnityEngine.UI;
using Events;
using Events.Data;

public class IndexTinengItem : MonoBehaviour
{
    public Image tinengIcon;
    public Text tinengName;
    public Text tinengInfo;
    private int tid;

    public void ShowTineng(int id)
    {
        tid = id;

        ShowTinengText();
    }

    public void ShowTinengText()
    {
        Axt_tineng cfg = Axt_tinengCfg.GetById(tid);

        tinengName.text = LangData.instance.GetStringById(cfg.Xnamel);
        tinengInfo.text = LangData.instance.GetStringById(cfg.Xtext);
    }
}
