using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The account panel: the nickname, the last backup's date and gold, each level's backup, and the
/// gold of the phone's own save.
/// </summary>
public class AccountDetailHolder : MonoBehaviour
{
    public static AccountDetailHolder instance;

    public GameObject panel;

    public Text titleText;

    public AccountBackupManager backupManager;

    /// <summary>
    /// One a level, level 1 first.
    /// </summary>
    public BackupItem[] backupItems;

    private void Awake()
    {
        instance = this;
    }

    public void OpenAccountDetail()
    {
        MyBackupInfo backup = GameData.myBackupInfo;
        panel.SetActive(true);
        backupManager.nameText.text = GameData.accountInfo.nickName;
        backupManager.lastBackupTimeObj.SetActive(backup != null);
        backupManager.lastBackupTimeText.text = backup != null ? backup.backupDate : "";
        backupManager.backGoldText.text = backup != null ? backup.goldNum.ToString() : "0";
        for (int i = 0; i < backupItems.Length; i++)
        {
            backupItems[i].ShowSceneDetail(i + 1, backup != null ? backup.backupInfoList : new List<BackupInfo>());
        }
    }

    /// <summary>
    /// Whether the phone's own save is shown beside the backup.
    /// </summary>
    public void SetSelfSaveFlag(bool show)
    {
        backupManager.myGoldBox.gameObject.SetActive(show);
        backupManager.myGoldText.text = DBManager.instance.GetGold().ToString();
    }
}
