/*
 * Checks the home menu's ranking panel against a local server seeded with rows, the saved offline
 * copy, an error page, and the server's signature check. Rows and Row build the server's data
 * file; Choose opens the panel, picks a map tab and runs one frame for the answer. Rows with level
 * 0 show "- - - - " for their score and rows with uid 0 show no rank number. Offline tests point
 * SECURITY_SERVER at a port with no listener or at a listener that only answers 502.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.Json;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RankingTests
{
    /// <summary>A server data file holding these ranking rows (the fields of the server's ServerRankRow).</summary>
    private static string Rows(params object[] rows) => JsonSerializer.Serialize(new { rankings = rows });

    /// <summary>
    /// dayNum is integer score/100, so 900 shows 9 days and 1500 shows 15.
    /// </summary>
    private static object Row(int scene, int uid, string name, int score, int level = 3, int huntNum = 0, int cookMax = 0, int jiangbei = 1, int dieNum = 0) =>
        new { scene, uid, nickName = name, totalScore = score, dayNum = score / 100, level, huntNum, cookMax, jiangbei, dieNum };

    private static string Text(string path) => Play.Text(path);

    /// <summary>
    /// Unlike the quest tests, this reads only the object's own flag, not its parents'.
    /// </summary>
    private static bool Active(string path) => Play.Find(path).activeSelf;

    /// <summary>Opens the ranking panel and chooses the map's tab; the answer is in a frame later.</summary>
    private static void Choose(int map)
    {
        Play.Do("click rankingBtn");
        Play.Do("click rankTab" + map);
        // The server's answer is shown one frame after the tab is chosen.
        Engine.Frame();
    }

    [Fact]
    public void TheRankingPanelOpensEmptyScrollsToTheTopTwoFramesLaterAndCloses()
    {
        using var server = Play.Server();
        Play.Home();

        Play.Do("click rankingBtn");
        ScrollRect scroll = Play.Find("rankingIndex/scroRect").GetComponent<ScrollRect>();
        Assert.True(Active("rankingIndex"));
        Assert.False(Active("myRankRow"));
        Assert.False(Active("rankRow1"));
        Assert.False(Active("rankingDetail"));
        Assert.Equal("", Text("rankingIndex/sceneTitle"));
        // One frame after opening the scroll is at 0, and on the second frame it is set to the top
        // and disabled.
        Engine.Frame();
        Assert.Equal(0f, scroll.verticalNormalizedPosition);
        Engine.Frame();
        Assert.Equal(1f, scroll.verticalNormalizedPosition);
        Assert.False(scroll.enabled);
        Play.Do("click closeBtn");
        Assert.False(Active("rankingIndex"));
    }

    [Fact]
    public void ChoosingAMapShowsMyRowAndTheOthersByScoreAndMarksItsTab()
    {
        // Tab 2 holds four rows: Bo 1500, Di 1200 (level 0, no score), Ann 900, Ed (uid 0, no rank
        // shown); Cy is on map 1 and appears only on tab 1.
        using var server = Play.Server(Rows(Row(2, 30001, "Ann", 900), Row(2, 30002, "Bo", 1500), Row(1, 30003, "Cy", 5000), Row(2, 30004, "Di", 1200, level: 0), Row(2, 0, "Ed", 300)));
        Play.Home();

        Play.Do("click rankingBtn");
        Play.Do("click rankTab2");
        // Until the answer arrives the wait text shows "...".
        Assert.Equal("...", Text("rankingIndex/waitText"));
        Engine.Frame();

        Assert.False(Active("rankingIndex/waitText"));
        // The player has no row on this map, so my row shows rank 0, 0 days and no score.
        Assert.Equal(new[] { "0", "（Calm isle，you）", "0", "- - - - " }, new[] { "rankingText", "nameText", "dayText", "scoreText" }.Select(t => Text("myRankRow/" + t)));
        Assert.Equal(new[] { "1", "（Calm isle）", "15", "1500" }, new[] { "rankingText", "nameText", "dayText", "scoreText" }.Select(t => Text("rankRow1/" + t)));
        Assert.Equal("- - - - ", Text("rankRow2/scoreText"));
        Assert.Equal("900", Text("rankRow3/scoreText"));
        Assert.True(Active("rankRow3/rankingText"));
        Assert.False(Active("rankRow4/rankingText"));
        Assert.False(Active("rankRow5"));
        Assert.Equal(Color.white, Play.Find("rankTab2/sceneImage").GetComponent<Image>().color);
        Assert.Equal("Mine", Text("rankTab2/dayText"));
        Assert.NotEqual(Color.white, Play.Find("rankTab0/sceneImage").GetComponent<Image>().color);

        // Switching tabs moves the marking and "Mine" away from tab 2 and leaves a single scene
        // item in the grid.
        Play.Do("click rankTab1");
        Engine.Frame();
        Assert.Equal("（Desert，you）", Text("myRankRow/nameText"));
        Assert.Equal("- - - - ", Text("myRankRow/scoreText"));
        Assert.Equal("5000", Text("rankRow1/scoreText"));
        Assert.Equal("Days", Text("rankTab2/dayText"));
        Assert.NotEqual(Color.white, Play.Find("rankTab2/sceneImage").GetComponent<Image>().color);
        Assert.Single(Play.Find("contentGrid").GetComponentsInChildren<IndexRankingContent>(), c => c.name == "SceneRankContentItem(Clone)");
    }

    [Fact]
    public void TheLoggedInPlayersRowIsMarkedAmongTheOthers()
    {
        using var server = Play.Server(Rows(Row(0, 30001, "Ann", 900), Row(0, 10001, "Me", 700)));
        Play.Home();
        // Logging in as 10001 makes Ann's 900 rank 1 and the player's 700 rank 2, marked with
        // "you".
        GameData.accountInfo = new AccountInfo { id = 10001, uniqueId = "10001" };
        try
        {
            Choose(0);
        }
        finally
        {
            // The account is cleared in finally so later tests do not run logged in.
            GameData.accountInfo = null;
        }

        Assert.Equal("2", Text("myRankRow/rankingText"));
        Assert.Equal("700", Text("myRankRow/scoreText"));
        Assert.Equal("（Plain，you）", Text("rankRow2/nameText"));
        Assert.Equal("（Plain）", Text("rankRow1/nameText"));
    }

    [Theory]
    [InlineData(0, "（Plain）")]
    [InlineData(1, "（Desert）")]
    [InlineData(5, "（Calm isle）")]
    public void EachRowNamesTheMapOfItsTab(int map, string name)
    {
        using var server = Play.Server(Rows(Row(map, 30001, "Ann", 900)));
        Play.Home();

        Choose(map);

        Assert.Equal(name, Text("rankRow1/nameText"));
    }

    [Fact]
    public void ARowsDetailShowsItsPlayerMapMedalsAndChartTheSameEachTime()
    {
        // Ann's level 0 hides her score; 900 gives 9 days; jiangbei 2 gives the tuxing1 icon.
        using var server = Play.Server(Rows(Row(4, 30001, "Ann", 900, level: 0, huntNum: 30, cookMax: 75, jiangbei: 2, dieNum: 25)));
        Play.Home();
        Choose(4);

        // The detail is opened twice to check that reopening shows the same values.
        for (int time = 0; time < 2; time++)
        {
            Play.Do("click rankRow1");
            Engine.Seconds(1f);
            Assert.True(Active("rankingDetail"));
            Assert.Equal(new[] { "1", "Ann", "- - - - ", "9", "Calm isle", "25" }, new[] { "rankingText", "nameText", "scoreText", "dayText", "sceneNameText", "dieText" }.Select(t => Text("rankingDetail/" + t)));
            Assert.Equal("scene4", Play.Find("rankingDetail/sceneIcon").GetComponent<Image>().sprite.name);
            Assert.Equal("tuxing1", Play.Find("rankingDetail/jiangbeiIcon").GetComponent<Image>().sprite.name);
            Assert.False(Active("rankingDetail/isYouObj"));
            Assert.True(Enumerable.Range(0, 5).All(i => Active("huntXunzhang/iconObj" + i + "/icon")));
            // cookMax 75 and dieNum 25 give 0.5 on the first and last axes; the other three sit at
            // 0.01.
            Assert.Equal(new[] { 0.5f, 0.01f, 0.01f, 0.01f, 0.5f }, Play.Find("rankingDetail").GetComponent<IndexRankingDetail>().polyImage.myRange);
            Play.Do("click rankDetailCloseBtn");
            Assert.False(Active("rankingDetail"));
        }
    }

    /// <summary>
    /// huntNum 0 to 9 shows no medal, 10 to 59 the Hunter medal, and from 60 the count huntNum/10:
    /// 60 gives 6, 130 gives 13.
    /// </summary>
    [Theory]
    [InlineData(0, "0/5", "Novice hunter", "xunzhang0_0")]
    [InlineData(9, "0/5", "Novice hunter", "xunzhang0_0")]
    [InlineData(10, "5/5", "Hunter", "xunzhang0_1")]
    [InlineData(59, "5/5", "Hunter", "xunzhang0_1")]
    [InlineData(60, "5/5", "6 枚", "xunzhang0_2")]
    [InlineData(130, "5/5", "13 枚", "xunzhang0_2")]
    public void TheHuntMedalShowsNoneFiveOfFiveOrTheCountFromSix(int hunt, string progress, string title, string icon)
    {
        using var server = Play.Server(Rows(Row(0, 30001, "Ann", 900, huntNum: hunt)));
        Play.Home();
        Choose(0);

        Play.Do("click rankRow1");

        Assert.Equal(progress, Text("huntXunzhang/jinduText"));
        Assert.Equal(title, Text("huntXunzhang/chenghuText"));
        Assert.Equal(icon, Play.Find("huntXunzhang/xunzhangIcon").GetComponent<Image>().sprite.name);
    }

    /// <summary>
    /// cookMax 0 gives trophy 4 whatever jiangbei is; with cookMax 75, jiangbei 2 gives trophy 2
    /// and 9 gives trophy 3; the suffix follows the language.
    /// </summary>
    [Theory]
    [InlineData("English", 75, 2, "jiangbei2_en")]
    [InlineData("ChineseSimplified", 75, 2, "jiangbei2_cn")]
    [InlineData("ChineseSimplified", 75, 9, "jiangbei3_cn")]
    [InlineData("English", 0, 2, "jiangbei4_en")]
    [InlineData("ChineseSimplified", 0, 2, "jiangbei4_cn")]
    public void TheRowsTrophyFollowsTheLanguage(string language, int cookMax, int jiangbei, string sprite)
    {
        using var server = Play.Server(Rows(Row(0, 30001, "Ann", 900, cookMax: cookMax, jiangbei: jiangbei)));
        Play.Home(language: language);

        Choose(0);

        Assert.Equal(sprite, Play.Find("rankRow1/jiangbeiIcon").GetComponent<Image>().sprite.name);
    }

    /// <summary>
    /// Axes are held to 0.01 to 0.99: 0 gives 0.01, 75 cooking or 25 deaths give 0.5, 300 or 100
    /// give 0.99.
    /// </summary>
    [Theory]
    [InlineData(0, 0, 0.01f, 0.01f)]
    [InlineData(75, 25, 0.5f, 0.5f)]
    [InlineData(300, 100, 0.99f, 0.99f)]
    public void TheChartKeepsEachAxisWithinOneHundredthOfItsEnds(int cookMax, int deaths, float cooking, float death)
    {
        using var server = Play.Server(Rows(Row(0, 30001, "Ann", 900, cookMax: cookMax, dieNum: deaths)));
        Play.Home();
        Choose(0);

        Play.Do("click rankRow1");

        float[] range = Play.Find("rankingDetail").GetComponent<IndexRankingDetail>().polyImage.myRange;
        Assert.Equal(cooking, range[0]);
        Assert.Equal(death, range[4]);
    }

    private static int FreePort()
    {
        // Port 0 lets the system choose a free loopback port; the probe is stopped so nothing
        // listens there afterwards.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }

    /// <summary>A saved copy of the rankings of map 0: my rank 4, and eight rows, the third without an id.</summary>
    private static void SavedRanking()
    {
        // My rank 4 with 12 days and 800 points, in the shape JsonUtility writes to
        // "levelRankingInfo".
        var info = new IndexRankingInfo
        {
            ranks = new long[] { 4 },
            descriptionsFirstQuarter = new[] { new List<string> { "Me", "12", "800", "2" } },
            descriptionsOthers = new[] { "" }
        };
        // The eight rows live in separate numbered fields, so each is set by reflection.
        for (int k = 0; k < 8; k++)
        {
            // Scores fall by 100 from 2000, so row 1 shows 2000 and row 8 shows 1300.
            typeof(IndexRankingInfo).GetField("descriptionSlots" + k).SetValue(info, new[] { new IndexRankingInfo.Des { des = new List<string> { "P" + k, "20", (2000 - k * 100).ToString(), "1" } } });
            typeof(IndexRankingInfo).GetField("motions" + k).SetValue(info, new[] { new IndexRankingInfo.Des { des = new List<string> { "" } } });
            typeof(IndexRankingInfo).GetField("physicalls" + k).SetValue(info, new[] { new IndexRankingInfo.Note { des = "" } });
            // Row 3 (k 2) gets id "0", so its rank number is hidden.
            typeof(IndexRankingInfo).GetField("scoreIds" + k).SetValue(info, new[] { new IndexRankingInfo.Id { id = k == 2 ? "0" : "3000" + k } });
        }
        PlayerPrefs.SetString("levelRankingInfo", JsonUtility.ToJson(info));
    }

    [Fact]
    public void OfflineTheSavedRankingShowsAfterASecond()
    {
        // A port with no listener makes the ranking request fail.
        Environment.SetEnvironmentVariable("SECURITY_SERVER", "http://127.0.0.1:" + FreePort() + "/");
        Play.Home(SavedRanking);

        Play.Do("click rankingBtn");
        Play.Do("click rankTab0");
        // The saved copy is not shown at 0.9 s and is shown by 1.1 s.
        Engine.Seconds(0.9f);
        Assert.False(Active("rankRow1"));
        Engine.Seconds(0.2f);

        Assert.Equal(new[] { "4", "（Plain，you）", "12", "800" }, new[] { "rankingText", "nameText", "dayText", "scoreText" }.Select(t => Text("myRankRow/" + t)));
        Assert.Equal("2000", Text("rankRow1/scoreText"));
        Assert.Equal("1300", Text("rankRow8/scoreText"));
        Assert.False(Active("rankRow3/rankingText"));
    }

    [Fact]
    public void OfflineWithoutASavedRankingMyRowShowsTheMapAndNoScoreAndTheRowsStayEmpty()
    {
        Environment.SetEnvironmentVariable("SECURITY_SERVER", "http://127.0.0.1:" + FreePort() + "/");
        Play.Home();

        // The log is captured so any exception during the failed load is seen.
        string log = Play.Output(() =>
        {
            Play.Do("click rankingBtn");
            Play.Do("click rankTab1");
            Engine.Seconds(1.5f);
        });

        Assert.DoesNotContain("Exception", log);
        Assert.Equal(new[] { "（Desert，you）", "- - - - " }, new[] { "nameText", "scoreText" }.Select(t => Text("myRankRow/" + t)));
        Assert.Equal("Mine", Text("rankTab1/dayText"));
        // Without a saved copy none of the eight rows is shown.
        Assert.True(Enumerable.Range(1, 8).All(i => !Active("rankRow" + i)));
    }

    [Fact]
    public void AnErrorPageForTheRankingShowsMyRowWithNoScoreAndTheRowsStayEmpty()
    {
        using var page = new HttpListener();
        page.Prefixes.Add("http://127.0.0.1:" + FreePort() + "/");
        page.Start();
        // The first request is awaited here; Answer queues the next one.
        page.BeginGetContext(Answer, page);
        Environment.SetEnvironmentVariable("SECURITY_SERVER", page.Prefixes.First());
        Play.Home();

        string log = Play.Output(() => Choose(1));

        Assert.DoesNotContain("Exception", log);
        Assert.False(Active("rankingIndex/waitText"));
        Assert.Equal(new[] { "（Desert，you）", "- - - - " }, new[] { "nameText", "scoreText" }.Select(t => Text("myRankRow/" + t)));
        Assert.True(Enumerable.Range(1, 8).All(i => !Active("rankRow" + i)));
    }

    /// <summary>Answers each request with a server's error page, until the listener is closed.</summary>
    private static void Answer(IAsyncResult result)
    {
        // The listener travels in AsyncState, so Answer needs no other state.
        var page = (HttpListener)result.AsyncState;
        try
        {
            HttpListenerContext context = page.EndGetContext(result);
            // The next wait is queued before answering so a second request is not missed.
            page.BeginGetContext(Answer, page);
            // Each request gets a 502 with an HTML body, not the JSON the panel reads.
            context.Response.StatusCode = 502;
            context.Response.OutputStream.Write(System.Text.Encoding.UTF8.GetBytes("<html><body>502 Bad Gateway</body></html>"));
            context.Response.Close();
        }
        catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException || e is InvalidOperationException)
        {
        }
    }

    [Fact]
    public void AfterALanguageChangeThePanelsTextsFollowItWhenItNextOpens()
    {
        using var server = Play.Server();
        Play.Home();
        Play.Do("click rankingBtn");
        Assert.Equal("Desert", Text("rankTab1/sceneTitle"));
        Play.Do("click closeBtn");

        // The language is switched to Chinese in settings while the panel is closed; reopening
        // shows the new texts.
        Play.Do("click settingsBtn");
        Play.Do("click langCnBtn");
        Play.Do("click closeBtn");
        Play.Do("click rankingBtn");

        Assert.Equal("沙漠", Text("rankTab1/sceneTitle"));
        Assert.Equal("天数", Text("rankTab1/dayText"));
        Assert.Equal("算了吧", Text("rankingIndex/closeBtn/label"));
    }

    /// <summary>Posts a ranking form as the game does, signed with the given to_md.</summary>
    private static JsonElement Select(string sceneNum, string uniqueId, string toMd)
    {
        using var client = new HttpClient();
        var form = new FormUrlEncodedContent(new Dictionary<string, string> { { "uniqueId", uniqueId }, { "sceneNum", sceneNum }, { "to_md", toMd } });
        // The post blocks on Result and returns the parsed JSON body from selectScore on
        // Net.Instance.host.
        return JsonDocument.Parse(client.PostAsync(Net.Instance.host + "bear-api/ds/selectScore", form).Result.Content.ReadAsStringAsync().Result).RootElement;
    }

    /// <summary>
    /// to_md is the md5 of sceneNum, uniqueId and a fixed string. Signing "4" while sending "3"
    /// gives code -1, as does an empty signature; the matching one returns desDic with eight
    /// entries.
    /// </summary>
    [Fact]
    public void TheServerRefusesARankingFormWithAWrongSignature()
    {
        using var server = Play.Server();

        Assert.Equal(-1, Select("3", "10001", MD5.md5("4" + "10001" + "SIGN_SALT_PLACEHOLDER")).GetProperty("code").GetInt32());
        Assert.Equal(-1, Select("3", "10001", "").GetProperty("code").GetInt32());
        Assert.Equal(8, Select("3", "10001", MD5.md5("3" + "10001" + "SIGN_SALT_PLACEHOLDER")).GetProperty("desDic").EnumerateObject().Count());
    }

    [Theory]
    [InlineData(1015, 1)]
    [InlineData(1014, 0)]
    public void RankManagerUnlocksBigPackage27AtMaxDay1015(int maxDay, int unlock)
    {
        Play.Start();
        GameObject level = new GameObject("level");
        // Package 27 is registered before RankManager is added and the upload runs.
        level.AddComponent<VisibilityManager>().bigPackageDict[27] = new VisibilityManager.BigPackage();
        RankManager rank = level.AddComponent<RankManager>();
        rank.maxDay = maxDay;

        // With maxDay 1015 package 27 is unlocked (1); with 1014 it stays 0.
        rank.UploadRankingData(3);

        Assert.Equal(unlock, VisibilityManager.instance.bigPackageDict[27].unlock);
    }
}
