using DataModel.SheetData;
using UnityEngine;

/// <summary>
/// The level's story: its cast (objects named like these fields), the Haimonv's collider and the
/// truck, and the end of a story's home button.
/// </summary>
public class JuqingManageScript : MonoBehaviour
{
    public static JuqingManageScript Instance;

    public GameObject haimonvDeath;

    public GameObject haimonvCharge;

    public Collider haimonvColl;

    public bool haimonvStop;

    public GameObject hanjiarongDeath;

    public GameObject guofushiL;

    public GameObject guofushiR;

    public GameObject guofushiQ;

    public GameObject wuculeRole;

    public GameObject jiaojunyongRole;

    public GameObject dahuangparongRole;

    public GameObject toucheRun;

    public GameObject toucheIdle;

    public GameObject toucheGet;

    public GameObject shanjiaoIdle;

    public GameObject shanjiaoAngry;

    public GameObject carshowLeftBut;

    public GameObject carshowRightBut;

    public Animator truckAnim;

    public RoleSheet likanjinData = new RoleSheet();

    private void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// The story is over: its home button goes.
    /// </summary>
    public void EndJuqingBtn(int id)
    {
        GlobalVariables.Instance.homeBtnDict.Remove(id);
    }
}
