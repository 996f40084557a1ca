/*
 * Wraps Unity's Social API for Game Center. Start asks for authentication once, guarded by a
 * stored flag, and the public methods open leaderboard or achievement UI and report scores and
 * achievement progress with callbacks that only log. Several handlers append ids and names to
 * userInfo, which is only ever added to here. SayRankingWord waits a second and then shows a rank
 * tip whose third argument scales the rank.
 */
using System.Collections;
using I2.Loc;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;
using UnityEngine.UI;

public class IOSManager : MonoBehaviour
{
    public bool GameCenterState;
    /// <summary>
    /// Accumulates "_"-delimited ids and names from the handlers below.
    /// </summary>
    public string userInfo = "_ ";

    // Use this for initialization
    void Start()
    {
        // 这里检查是否链接过GameCenter
        if (!DataManager.readyData.isFirstOpenActivityGameCenter)
        {
            // The flag is set before the request, so Start asks for authentication at most once
            // while the flag stays true.
            DataManager.readyData.isFirstOpenActivityGameCenter = true;
            GameCenter.AuthenticateLocalPlayer(HandleAuthenticated);
        }
    }

    private void HandleAuthenticated(bool success)
    {
    }

    public void ShowLeaderBoardUI()
    {
        // The do/while(false) lets the unauthenticated branch leave through break. Both branches
        // end by showing the achievements UI.
        do
        {
            // 这里可以加上各种情况判断
            if (Social.localUser.authenticated == true)
            {
                // 是否添加测试代码
                if (DataManager.readyData.payTest == 1)
                {
                    Social.ShowLeaderboardUI();
                    userInfo += "_" + Social.localUser.id + "_" + Social.localUser.userName + "_";
                    ((GameCenterPlatform)Social.Active).LoadUsers(new string[] { Social.localUser.id }, (result) =>
                    {
                        if (result.Length > 0)
                        {
                            IUserProfile fri = result[0];
                            userInfo += "_" + fri.userName + "_";
                            userInfo += "_" + fri.image + "_";
                        }
                    });
                }
                Social.ShowAchievementsUI();
            }
            else
            {
                // 没有设置登录
                Social.ShowAchievementsUI();
                break;
            }
        } while (false);
    }

    // iOS 10 GameCenter排行榜
    public void SetLeaderReportScore(string key, long myscore)
    {
        Debug.Log("IO GameCenter SET start idL " + key);
        // Reports myscore to the leaderboard with id key; success or failure is only logged.
        Social.ReportScore(myscore, key, delegate (bool success)
        {
            if (success)
            {
                Debug.Log("IO GameCenter SET idL " + key + "ok");
            }
            else
            {
                Debug.Log("IO GameCenter SET idL " + key + "fail");
            }
        });
    }

    IEnumerator SayRankingWord(int rank)
    {
        yield return new WaitForSeconds(1);
        if (DataManager.readyData.language == 0)
        {
            // The scale is 0.1 below 500 and 0.01 from 500 up, e.g. rank 200 gives 20 and rank 800
            // gives 8.
            if (rank < 500)
            {
                Game.parentObj.GetComponent<ActivityTopManager>().CallTip(LangManager.GetNowLangText("???"), LangManager.GetNowLangText("???"), rank * 0.1f);
            }
            else
            {
                Game.parentObj.GetComponent<ActivityTopManager>().CallTip(LangManager.GetNowLangText("???"), LangManager.GetNowLangText("???"), rank * 0.01f);
            }
        }
        else
        {
            if (rank < 500)
            {
                Game.parentObj.GetComponent<ActivityTopManager>().CallTip(LangManager.GetNowLangText("text_04"), LangManager.GetNowLangText("ios_text_2"), rank * 0.1f);
            }
            else
            {
                Game.parentObj.GetComponent<ActivityTopManager>().CallTip(LangManager.GetNowLangText("text_04"), LangManager.GetNowLangText("ios_text_5"), rank * 0.01f);
            }
        }
    }

    public void HandleScoreReported(bool success)
    {
        // do nothing
    }

    // 2021.01.06 开始解决成就问题
    public void SetReportProgress(string key, double num)
    {
        Debug.Log("SetReportProgress:" + key + " numis = " + num);
        // 这里为成就系统，完成日常任务获得
        Social.ReportProgress(key, num, (bool result) =>
        {
            if (result)
            {
                Debug.Log("IOS Text report progress is ok");
            }
            else
            {
                Debug.Log("IOS Text report progress is fail");
            }
        });
    }

    void HandleProgressReported(bool success)
    {
        // nothing
    }
    // 加载朋友列表
    void HandleFriendsLoaded(bool success)
    {
        if (success)
        {
            // Appends "Ok_", the friend count and "_", then each friend id followed by "_".
            userInfo += "Ok" + "_" + Social.localUser.friends.Length + "_";
            for (int i = 0; i < Social.localUser.friends.Length; i++)
            {
                userInfo += Social.localUser.friends[i].id + "_";
            }
        }
    }

    void HandleAchievementsLoaded(IAchievement[] achievements)
    {
        // Each loaded achievement id is appended before every achievement is reset, and the reset
        // reports to a handler that does nothing.
        foreach (IAchievement ach in achievements)
        {
            userInfo += "_" + ach.id + "_";
        }
        UnityEngine.SocialPlatforms.GameCenter.GameCenterPlatform.ResetAllAchievements(HandleProgressReported);
    }

    void HandleAchievementDescriptionsLoaded(IAchievementDescription[] achievementDescriptions)
    {
        foreach (IAchievementDescription ach in achievementDescriptions)
        {
            userInfo += "_" + ach.id + "_";
        }
    }
}
