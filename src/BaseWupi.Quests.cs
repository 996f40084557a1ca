using System.Collections;
using UnityEngine;

/// <summary>
/// What the hidden quests' things share: the state of their story (kept in PlayerPrefs by the
/// thing's wupiId), their collider and tint, their breaking (its sound, its particles, the stage
/// it is at), being held as found, the scroll, the player's turn given back after a scene, and the
/// map's rooms they stand in.
/// </summary>
public abstract partial class BaseWupi
{
    public int brokenStatus;

    /// <summary>
    /// How many fewer than thingNum the words over the head show.
    /// </summary>
    public int thingObtainLess;

    public AudioClip broken;

    public ParticleSystem break_wupi;

    public bool hasDone;

    public bool isLock;

    public bool hasJuanZhou;

    public float targetHigh;

    public int sceneId;

    public int myEnd;

    protected Collider coll
    {
        get { return base.GetComponent<Collider>(); }
    }

    protected Color color
    {
        get { return base.GetComponent<SpriteRenderer>().color; }
        set { base.GetComponent<SpriteRenderer>().color = value; }
    }

    protected HideMgr myWordNpc
    {
        get { return Singleton<HideMgr>.Instance; }
    }

    public XEntityStatue.eWupingStatus MyState
    {
        get { return (XEntityStatue.eWupingStatus)PlayerPrefs.GetInt("wupiState" + this.wupiId, 0); }
        set { PlayerPrefs.SetInt("wupiState" + this.wupiId, (int)value); }
    }

    /// <summary>
    /// The thing's story moved on (by any code): it is done.
    /// </summary>
    public void WupingChangeState(int code)
    {
        this.MyState = XEntityStatue.eWupingStatus.Done;
    }

    public void FengmuChangeState(int code)
    {
        this.WupingChangeState(code);
    }

    /// <summary>
    /// The tint of a thing found.
    /// </summary>
    protected void InitColor1(bool isSave)
    {
        this.color = new Color(1f, 0.608f, 0.608f, 1f);
    }

    /// <summary>
    /// The thing is held as found (with the item id and number it gave, -1 for none): it counts in
    /// the level's summary.
    /// </summary>
    protected void HoldOnWupiById(int id, int count)
    {
        GlobalVariables.Instance.LevelUpSummary.AddLevelUpSummaryWupiKey(this.wupiId);
    }

    /// <summary>
    /// Keeps the broken thing's save with its cell.
    /// </summary>
    protected void SaveDestoryWupi()
    {
        this.RefreshDataToMapDic();
    }

    /// <summary>
    /// A second after it breaks, the whole of the thing (its first child) is gone.
    /// </summary>
    protected IEnumerator DestoryThis()
    {
        yield return new WaitForSeconds(1f);
        base.transform.GetChild(0).gameObject.SetActive(false);
    }

    protected void SetJuanZhou(bool value)
    {
        this.hasJuanZhou = value;
    }

    /// <summary>
    /// After a scene the player turns with the joystick again.
    /// </summary>
    protected void BroadControl()
    {
        GlobalVariables.Instance.playerGameObject.GetComponent<PlayerController>().SetChangeDirection(Direction.Free);
    }
}
