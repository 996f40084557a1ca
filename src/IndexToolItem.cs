/*
 * Row that keeps a BuildThing and, each time its text is drawn, looks up the tool config by that
 * value's cid, filling the name and description from LangData.
 */
using UnityEngine;
using UnityEngine.UI;
using Events;
using Events.Data;

public class IndexToolItem : MonoBehaviour
{
    public Image toolIcon;
    public Text toolName;
    public Text toolInfo;
    private BuildThing mybt;

    public void ShowTool(BuildThing bt)
    {
        mybt = bt;

        ShowToolText();
    }

    public void ShowToolText()
    {
        Axt_tool toolCfg = Axt_toolCfg.GetById(mybt.cid);

        toolName.text = LangData.instance.GetStringById(toolCfg.Xnamel);
        toolInfo.text = LangData.instance.GetStringById(toolCfg.Xtext);
    }
}
