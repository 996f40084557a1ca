using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HomeBoardTests
{
    private static bool Active(string name) => Play.Find(name).activeSelf;

    [Fact]
    public void TheHomeShowsItsVersionWithCodeThePeopleModeNoticeAndPrintsTheDownloadAddress()
    {
        Play.Home();

        // The version text carries "-1" after Application.version.
        Assert.Equal(Application.version + "-1 current version", Play.Text("versionText"));
        Assert.True(Active("englishTitle"));
        Assert.False(Active("chineseTitle"));
        Play.Do("click peopleModeBtn");
        Assert.Equal("People mode The people mode opens once bought.", Play.Text("activityTip"));
        // Only the OpenURL print is checked, not the address.
        Assert.Contains("OpenURL: ", Play.Output(() => Play.Do("click downloadBtn")));
    }

    [Theory]
    [InlineData("settingBtn", "closeSettingBtn", "settingsIndex", false)]
    [InlineData("shilingBtn", "closeShilingBtn", "ShilingChangeKingSlaveTip", false)]
    [InlineData("androidTipBtn", "closeAndroidTipBtn", "AndroidTipBoard", false)]
    [InlineData("rankBoardBtn", null, "rankingIndex", true)]
    [InlineData("accountBtn", null, "HomeLoginBoardUI", true)]
    public void EachBoardButtonOpensOrClosesItsBoardRankingAndAccountHidingTheTryPlayButton(string open, string close, string board, bool hidesTryPlay)
    {
        Play.Home();
        Assert.True(Active("tryPlayGameBtn"));

        Play.Do("click " + open);

        Assert.True(Active(board));
        Assert.Equal(!hidesTryPlay, Active("tryPlayGameBtn"));
        if (close != null)
        {
            Play.Do("click " + close);
            Assert.False(Active(board));
        }
    }

    [Fact]
    public void TheTwoLeavesDriftAndTurnAndRestartFromARandomSpotTenToFifteenSecondsLater()
    {
        Play.Home();
        HomeLeaf leaf = Object.FindObjectOfType<HomeLeaf>();
        object spot = Play.Field(leaf, "fengyeInitPos").GetValue(leaf);
        // Each cycle lasts a random 10 to 15 s.
        Assert.InRange((float)Play.Field(leaf, "fengyeTotalTime").GetValue(leaf), 10f, 15f);
        RectTransform[] leaves = { Play.Find("fengye").GetComponent<RectTransform>(), Play.Find("normalye").GetComponent<RectTransform>() };
        Vector2[] start = leaves.Select(l => l.anchoredPosition).ToArray();
        Assert.All(start, p => Assert.InRange(p.y, 740f, 1180f));

        Engine.Frames(25);

        for (int i = 0; i < leaves.Length; i++)
        {
            Assert.NotEqual(start[i], leaves[i].anchoredPosition);
            Assert.NotEqual(0f, leaves[i].localEulerAngles.z);
        }
        // About 9.4 s in, the start spot is unchanged; by about 19 s a cycle of at most 15 s must
        // have restarted it.
        Engine.Seconds(9.4f);
        Assert.Equal(spot, Play.Field(leaf, "fengyeInitPos").GetValue(leaf));
        Engine.Seconds(9.6f);
        Assert.NotEqual(spot, Play.Field(leaf, "fengyeInitPos").GetValue(leaf));
    }

    [Fact]
    public void EachLeafKeepsOneSpeedChangerOverItsCycles()
    {
        Play.Home();
        HomeLeaf leaf = Object.FindObjectOfType<HomeLeaf>();

        // Forty seconds span several cycles; a repeated scheduling would show as a duplicate name.
        Engine.Seconds(40f);

        var invokes = (System.Collections.IEnumerable)typeof(Engine).GetField("invokes", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
        Assert.Equal(new[] { "ChangeFengyeSpeed", "ChangeNormalyeSpeed" }, invokes.Cast<object>().Where(c => Play.Field(c, "owner").GetValue(c) == leaf).Select(c => (string)Play.Field(c, "method").GetValue(c)).OrderBy(m => m));
    }

    [Fact]
    public void InChineseTheTipBubbleShowsALineOfItsGroupAndChangesAfterItsTimeElseOneOfEightImages()
    {
        Play.Home(language: "ChineseSimplified");
        Assert.True(Active("chineseTitle"));
        Assert.True(Active("danJt"));
        HomeTalkTip talk = Play.Find("homeTip").GetComponent<HomeTalkTip>();
        Text tip = Play.Find("homeTip/Image/Text").GetComponent<Text>();
        Assert.DoesNotContain("xy_", tip.text);
        // tipTime 0 forces the change on the next frame; the line then holds 2 s, unchanged at 1.9
        // s and gone by 2.1 s.
        Play.Field(talk, "tipOrd").SetValue(talk, 2);
        Play.Field(talk, "tipGroup").SetValue(talk, 2);
        Play.Field(talk, "tipMax").SetValue(talk, 6);
        Play.Field(talk, "tipTime").SetValue(talk, 0f);

        Engine.Frame();
        Assert.Equal("下雨会浇灭篝火。", tip.text);
        Engine.Seconds(1.9f);
        Assert.Equal("下雨会浇灭篝火。", tip.text);
        Engine.Seconds(0.2f);
        Assert.NotEqual("下雨会浇灭篝火。", tip.text);
        Assert.Equal(LangManager.GetNowLangText("xy_1_5"), tip.text);

        // Without a language the bubble shows exactly one of images 17 to 24 and no text.
        Play.Home();
        Transform bubble = Play.Find("homeTip/Image").transform;
        Assert.Equal(1, Enumerable.Range(17, 8).Count(i => bubble.Find("Image (" + i + ")").gameObject.activeSelf));
        Assert.Equal("", bubble.Find("Text").GetComponent<Text>().text);
    }

    [Fact]
    public void TheOutlinesGrowUntilTheirTimeThenShrinkAgain()
    {
        Play.Home();
        HomeManager home = HomeManager.instance;
        // Once outTime passes, outUp turns true and effectDistance.x drops from the next frame.
        Play.Field(home, "outUp").SetValue(home, false);
        Play.Field(home, "outTime").SetValue(home, Time.time + 0.1f);

        Engine.Frames(10);

        Assert.True((bool)Play.Field(home, "outUp").GetValue(home));
        float before = home.outlines[0].effectDistance.x;
        Engine.Frame();
        Assert.True(home.outlines[0].effectDistance.x < before);
    }
}
