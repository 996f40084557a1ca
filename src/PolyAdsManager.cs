/*
 * Holds reward-ad objects by MaroonedAdsType, plays the default pair for a reward request, and
 * releases the ads in use after a cooldown. Awake fills myAdsMap. PlayVideoReword sets a 15-second
 * cooldown and, for types other than quest and weather ones, hands defaultAdsPlay to
 * ThinkPlayVideo. ThinkPlayVideo picks a signed index by reward type and plays one ad or a linked
 * pair. Update calls OnDestroy on the ads in use once the cooldown ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;


public class PolyAdsManager : MonoBehaviour
{
    private float cdTime = 0f;
    /// <summary>
    /// The ads being played are taken from myAdsMap itself, so OnDestroy in Update acts on shared
    /// map entries that later requests reuse.
    /// </summary>
    private BaseAds ad1;
    private BaseAds ad2;
    /// <summary>
    /// Of the RewardPlayVideo entries, only the one under YoutubeCloseActivityYearGu remains; the
    /// ActivityYearGu entry further down uses a different key. Replacements use the indexer because
    /// Dictionary.Add throws on a key that already exists.
    /// </summary>
    void Awake()
    {
        instance = this;
        BaseAds ad = new RewardPlayVideo();
        ad.Init();
        ad.course = "groupBat";
        ad.early = MaroonedAdsType.YoutubeCloseDouble;
        ad.belated = MaroonedAdsType.YoutubeCloseGroupBat;
        myAdsMap.Add(MaroonedAdsType.YoutubeCloseGroupBat, ad);
        ad = new RewardPlayVideo();
        ad.Init();
        ad.course = "double";
        ad.early = MaroonedAdsType.YoutubeCloseDouble;
        ad.belated = MaroonedAdsType.YoutubeCloseGroupBat;
        myAdsMap.Add(MaroonedAdsType.YoutubeCloseDouble, ad);
        ad = new RewardPlayVideo();
        ad.Init();
        ad.course = "simpleBoss";
        ad.early = MaroonedAdsType.SimpleBossYoutubeClose;
        ad.belated = MaroonedAdsType.SimpleBossAppLovinClose;
        myAdsMap.Add(MaroonedAdsType.YoutubeCloseSimpleBoss, ad);
        ad = new RewardPlayVideo();
        ad.Init();
        ad.course = "boss";
        ad.early = MaroonedAdsType.HardBossYoutubeClose;
        ad.belated = MaroonedAdsType.HardBossAppLovinClose;
        myAdsMap.Add(MaroonedAdsType.YoutubeCloseBoss, ad);

        ad = new RewardPlayVideo();
        ad.Init();
        ad.course = "ActivityYearGu";
        ad.early = MaroonedAdsType.ActivityYearGuYoutubeClose;
        ad.belated = MaroonedAdsType.ActivityYearGuApplovinClose;
        myAdsMap.Add(MaroonedAdsType.YoutubeCloseActivityYearGu, ad);

        // Entries stored under the same key as the RewardPlayVideo entries above replace them.
        ad = new BaseAds();
        ad.Init();
        ad.video = true;
        ad.valid = MaroonedAdsType.YoutubeClose;
        ad.course = "video";
        ad.togetherShow = MaroonedAdsType.YoutubeCloseTogether;
        myAdsMap.Add(MaroonedAdsType.YoutubeClose, ad);
        ad = new BaseAds();
        ad.Init();
        ad.video = true;
        ad.valid = MaroonedAdsType.YoutubeCloseDouble;
        ad.course = "double";
        ad.togetherShow = MaroonedAdsType.YoutubeCloseTogether;
        myAdsMap[MaroonedAdsType.YoutubeCloseDouble] = ad;
        ad = new BaseAds();
        ad.Init();
        ad.video = true;
        ad.valid = MaroonedAdsType.YoutubeCloseGroupBat;
        ad.course = "groupBat";
        ad.togetherShow = MaroonedAdsType.YoutubeCloseTogether;
        myAdsMap[MaroonedAdsType.YoutubeCloseGroupBat] = ad;

        ad = new BaseAds();
        ad.Init();
        ad.video = true;
        ad.valid = MaroonedAdsType.SimpleBossYoutubeClose;
        ad.course = "SimpleBoss";
        ad.togetherShow = MaroonedAdsType.YoutubeCloseTogether;
        myAdsMap[MaroonedAdsType.YoutubeCloseSimpleBoss] = ad;
        // This entry and the HardBoss one below leave video unset, set priority 0, and point
        // togetherShow at their own valid type instead of YoutubeCloseTogether.
        ad = new BaseAds();
        ad.Init();
        ad.valid = MaroonedAdsType.SimpleBossAppLovinClose;
        ad.course = "SimpleBoss";
        ad.togetherShow = MaroonedAdsType.SimpleBossAppLovinClose;
        ad.priority = 0;
        myAdsMap.Add(MaroonedAdsType.AppLovinCloseSimpleBoss, ad);

        ad = new BaseAds();
        ad.Init();
        ad.video = true;
        ad.valid = MaroonedAdsType.HardBossYoutubeClose;
        ad.course = "HardBoss";
        ad.togetherShow = MaroonedAdsType.YoutubeCloseTogether;
        myAdsMap[MaroonedAdsType.YoutubeCloseBoss] = ad;
        ad = new BaseAds();
        ad.Init();
        ad.valid = MaroonedAdsType.HardBossAppLovinClose;
        ad.course = "HardBoss";
        ad.togetherShow = MaroonedAdsType.HardBossAppLovinClose;
        ad.priority = 0;
        myAdsMap.Add(MaroonedAdsType.AppLovinCloseHardBoss, ad);

        ad = new BaseAds();
        ad.Init();
        ad.video = true;
        ad.valid = MaroonedAdsType.ActivityYearGu;
        ad.course = "ActivityYearGu";
        ad.togetherShow = MaroonedAdsType.YoutubeCloseTogether;
        myAdsMap.Add(MaroonedAdsType.ActivityYearGu, ad);
        ad = new BaseAds();
        ad.Init();
        ad.video = true;
        ad.valid = MaroonedAdsType.ActivityYearGuApplovinClose;
        ad.course = "ActivityYearGu";
        ad.togetherShow = MaroonedAdsType.ActivityYearGuApplovinClose;
        ad.priority = 0;
        myAdsMap.Add(MaroonedAdsType.ActivityYearGuApplovinClose, ad);
    }

    // Update is called once per frame
    void Update()
    {
        // Once cdTime runs out, every frame releases ad1 and ad2 if set. With 15 seconds set per
        // request, an ad is released about 15 seconds after the last request.
        if (cdTime > 0f)
        {
            cdTime -= Time.deltaTime;
        } else
        {
            if (ad1 != null) {
                ad1.OnDestroy();
                ad1 = null;
            }
            if (ad2 != null)
            {
                ad2.OnDestroy();
                ad2 = null;
            }
        }
    }
    /// <summary>
    /// Every request restarts the 15-second cooldown, including the quest, boss, activity and
    /// weather types, which play nothing here.
    /// </summary>
    public void PlayVideoReword(int type)
    {
        cdTime = 15f;
        if (type == AdsManager.ADTaskQuest)
        {
        }
        else if (type == AdsManager.ADTaskQuestBoss)
        {
        }
        else if (type == AdsManager.ADTaskQuestActivity)
        {
        }
        else if (type == AdsManager.ADXrsdWeatherNotChange || type == AdsManager.ADXrsdWeatherChange)
        {
        }
        else
        {
            // defaultAdsPlay holds two entries, so this path always plays the linked pair.
            ThinkPlayVideo(defaultAdsPlay, type);
        }
    }
    /// <summary>
    /// With no entries, the two rubbish types get their reward at once through TakeFreeNoPeople
    /// with 4 or 5, and other types get nothing. One entry plays alone with the chosen index. Two
    /// play as a pair: the first with the index and false, linked to the second through secondTip,
    /// and the second with the negated index. Longer lists play nothing.
    /// </summary>
    private void ThinkPlayVideo(List<MaroonedAdsType> adsPlays, int type)
    {
        if (adsPlays.Count == 0)
        {
            //播放出错
            if (type == AdsManager.ADFreeRubbish)
            {
                VisiableManager.instance.TakeFreeNoPeople(4);
            }
            else if (type == AdsManager.ADFreeRubbish2)
            {
                VisiableManager.instance.TakeFreeNoPeople(5);
            }
        }
        else
        {
            if (adsPlays.Count == 1)
            {
                int index;
                ad1 = myAdsMap[adsPlays[0]];
                ad2 = null;
                // The index is -9 for 10004 and 10006, -7 for 10007 and -1 for the rest, so 10007
                // plays the pair with -7 and 7.
                switch (type)
                {
                    case AdsManager.ADFreeRubbish:
                    case AdsManager.ADFreeRubbish2:
                    case 10002:
                    case 10003:
                    case 10005:
                        index = -1;
                        break;
                    case 10004:
                    case 10006:
                        index = -9;
                        break;
                    case 10007:
                        index = -7;
                        break;
                    default:
                        index = -1;
                        break;
                }
                ad1.PlayReward(index);
                return;
            }
            if (adsPlays.Count == 2)
            {
                int index;
                switch (type)
                {
                    case AdsManager.ADFreeRubbish:
                    case AdsManager.ADFreeRubbish2:
                    case 10002:
                    case 10003:
                    case 10005:
                        index = -1;
                        break;
                    case 10004:
                    case 10006:
                        index = -9;
                        break;
                    case 10007:
                        index = -7;
                        break;
                    default:
                        index = -1;
                        break;
                }
                ad1 = myAdsMap[adsPlays[0]];
                ad2 = myAdsMap[adsPlays[1]];
                ad1.secondTip = ad2;
                ad1.PlayReward(index, false);
                ad2.secondTip = null;
                ad2.PlayReward(-index);
            }
        }
    }

    /// <summary>
    /// When the app regains focus while a new boss is entered, ReloadAds waits one frame plus 1.5
    /// seconds, then dispatches DemoteADVisible with false.
    /// </summary>
    private void OnApplicationFocus(bool isFocus)
    {
        if (isFocus)
        {
            if (GameManager.instance.enterNewBoss)
            {
                StartCoroutine(this.ReloadAds());
            }
        }
    }

    private IEnumerator ReloadAds()
    {
        yield return null;
        yield return new WaitForSeconds(1.5f);
        EventManager.instance.DispatchEvent(GameEvent.DemoteADVisible, false, "");
    }

    public static PolyAdsManager instance;

    private Dictionary<MaroonedAdsType, BaseAds> myAdsMap = new Dictionary<MaroonedAdsType, BaseAds>();

    /// <summary>
    /// Play order of the default pair: GroupBat first, Double second.
    /// </summary>
    private List<MaroonedAdsType> defaultAdsPlay = new List<MaroonedAdsType>
    {
        MaroonedAdsType.YoutubeCloseGroupBat,
        MaroonedAdsType.YoutubeCloseDouble
    };
}
