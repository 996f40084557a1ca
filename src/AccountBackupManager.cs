/*
 * Declares a Unity component that holds references to UI panels, text fields and buttons for
 * updating an account, backing up and importing data, applying for an import and binding an email.
 * Its private flags, timers and counters track request state; all of them start at default values.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AccountBackupManager : MonoBehaviour
{
	/// <summary>
	/// Being static, Unity does not serialize it, and one value is shared by every
	/// AccountBackupManager; it stays null until something assigns it.
	/// </summary>
	public static AccountBackupManager instance;

	/// <summary>
	/// Private fields like this are not serialized by Unity, so each starts at false, 0 or null
	/// when the component is created.
	/// </summary>
	private AudioSource pageSource;

	public GameObject backImage;

	public GameObject backUpObj;

	public GameObject updateAccountObj;

	private bool posting;

	public Text nameText;

	public Text updateUserName;

	public InputField updatePassword;

	public InputField updateNickname;

	public Text updateInputErrorText;

	public GameObject updateLoadingImage;

	private float errorTime;

	public Text backupLoadText;

	public Transform backupGrid;

	/// <summary>
	/// Starts null rather than as an empty list, since it has no initializer.
	/// </summary>
	private List<BackupItem> backupItems;

	private string prefabName;

	public Text backGoldText;

	public Text myGoldText;

	public RectTransform backGoldBox;

	public RectTransform myGoldBox;

	public GameObject jinduBox;

	public Text jinduText;

	private int myProcess;

	private bool backuping;

	private bool importing;

	public GameObject doBackupBtn;

	public GameObject doApplyImportBtn;

	public GameObject doImportBtn;

	public Text backupStatusText;

	public Text backupNoPassReasonText;

	public RectTransform backupNoPassReasonBox;

	private bool canBackup;

	private bool canApplyImport;

	private bool canImport;

	public GameObject applyBoxObj;

	public GameObject applyChangePhoneBtn;

	public GameObject applyDeleteGameBtn;

	public GameObject applyFileLoseBtn;

	public GameObject otherReasonBtn;

	public GameObject cancelImportBtn;

	public InputField reasonField;

	public Text applyErrorText;

	private float applyErrorTime;

	public GameObject applyLoadingImage;

	/// <summary>
	/// Its length and entries come from the Inspector, like the other public fields.
	/// </summary>
	public LangTextCls[] langTexts;

	private Language lastLang;

	private bool hasOpen;

	public GameObject lastBackupTimeObj;

	public Text lastBackupTimeText;

	public GameObject bindMailObj;

	public InputField inputMail;

	public Text errorMailText;

	public GameObject emailLoadingImage;

	public GameObject mailStepObj1;

	public GameObject mailStepObj2;

	public Text pleaseInputEmailText;

	private float emailErrorTime;

	private bool passBindMail;

	/// <summary>
	/// Uses the private LogDelegate type, so only this class can create or invoke it; it is null
	/// until a handler is assigned.
	/// </summary>
	private LogDelegate LogEvent;

	private int sceneErrorNum;

	private int finishSceneNum;

	private int applyChose;

	/// <summary>
	/// Nested and private, takes one int and returns nothing.
	/// </summary>
	private delegate void LogDelegate(int log);
}
