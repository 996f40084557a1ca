/*
 * Fills one backup slot for a level: it picks the first backup in the list whose level matches,
 * then sets the slot's colour, attack icon and scene sprite from that entry.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BackupItem : MonoBehaviour
{
    //public

    public Image sceneBackImage;//场景底板，默认场景时为上红底板
    public Image sceneImage;
    public Image attackIcon;

    public GameObject backDayObj;//有备份时的对象
    public GameObject myDayObj;//已存档的备份对象
    public GameObject warmToBackupObj;//无效备份时提示的备份对象





    //使用某个场景备份进行显示
    public void ShowSceneDetail (int level,List<BackupInfo> infos)
    {
        //如果有的话查找代表此场景的备份
        BackupInfo backMean = GetTheLevelBackup(level, infos);
        // Without a matching backup, the slot keeps whatever it showed before.
        if (backMean == null)
            return;

        // Only the first character of sceneIndex affects the colour: '0', or a value ifNumber
        // rejects, gives the normal colour, and anything else gives the bonus colour. An attack
        // value that ifNumber accepts overrides both with the attack colour and shows the icon.
        char sceneIndexChar = StaticValues.instance.ifNumber(backMean.sceneIndex.ToString()) ? backMean.sceneIndex.ToString()[0] : '0';

        Debug.Log("attackindex:" + backMean.attack);

        //展示Attack标识
        attackIcon.gameObject.SetActive(StaticValues.instance.ifNumber(backMean.attack) ? true : false);

        //底板颜色
        Vector4 myColor = StaticValues.instance.ifNumber(backMean.attack) ? StaticValues.instance.COLOR_BACKUPITEM_ATTACK : (sceneIndexChar == '0' ? StaticValues.instance.COLOR_BACKUPITEM_NORMAL : StaticValues.instance.COLOR_BACKUPITEM_BONUS);
        sceneBackImage.color = myColor;

        //场景图片（隐式加载）
        sceneImage.sprite = backMean.IconGot;
    }


    private BackupInfo GetTheLevelBackup(int level,List<BackupInfo> infos)
    {
        BackupInfo myMean;
        for (int i = 0; i < infos.Count; i++)
        {
            myMean = infos[i];
            if (myMean.level == level)
            {
                return myMean;
            }
        }

        return null;
    }



}
