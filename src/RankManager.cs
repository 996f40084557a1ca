/*
 * Singleton with a five-second show timer and one unlock rule for ranking uploads. Update adds
 * frame time to showTime while startShow is set and calls ResetShow once it reaches 5.
 * UploadRankingData sets unlock on entry 27 of VisibilityManager's bigPackageDict when maxDay is
 * exactly 1015.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public partial class RankManager : MonoBehaviour
{
    void Awake()
    {
        instance = this;
    }

    void Start()
    {      
    }
    /// <summary>
    /// ResetShow clears neither startShow nor showTime, so once 5 seconds are reached it is called
    /// on every later frame.
    /// </summary>
    private void Update()
    {
        if (startShow)
        {
            showTime += Time.deltaTime;
            if (showTime >= 5f)
            {
                ResetShow();
            }
        }
    }

    private void ResetShow()
    {
    }

    /// <summary>
    /// The unlock applies only while VisibilityManager exists, and each matching call sets it to 1
    /// again.
    /// </summary>
    public void UploadRankingData(int day)
    {
        if (maxDay == 1015 && VisibilityManager.instance != null)
        {
            VisibilityManager.instance.bigPackageDict[27].unlock = 1;
        }
    }

    private void ShowRankingInfo(long ranking, long jinbuNum, int uid)
    {
    }

    private IEnumerator LazyShowText()
    {
        yield return null;
    }

    private IEnumerator RequestRanking(int dayNum)
    {
        yield return null;
    }

    public static RankManager instance;

    private int lastRankDay;

    private long lastRankTop;

    public UnityEngine.UI.Image sceneIcon;

    public UnityEngine.UI.Image rankingBox;

    public UnityEngine.UI.Text rankingText;

    public UnityEngine.UI.Image TipBox;

    public UnityEngine.UI.Text TipText;

    private bool startShow;

    private float showTime;

    private bool isShowTip;

    private bool isUploading;

    public AudioSource uploadAudio;

    /// <summary>
    /// Compared with 1015 in UploadRankingData.
    /// </summary>
    public int maxDay;
}
