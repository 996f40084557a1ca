/*
 * Starts the game from its launch scene and checks the launch screens by language and identifier,
 * the studio logo's icon timing in scene 3, and a tip that follows its screen's active state.
 */
using UnityEngine;
using Xunit;

public class LaunchTests
{
    [Theory]
    [InlineData("English", "com.security.game", "androidObj", 2)]
    [InlineData("Chinese", "com.security.game", "androidCnObj", 2)]
    [InlineData("ChineseSimplified", "com.security.game", "androidCnObj", 2)]
    [InlineData("English", "com.happy.goodgame", "androidObj", 3)]
    public void AndroidLaunchShowsItsScreenThenLoadsTheNextSceneAfterTwoAndAHalfSeconds(string language, string identifier, string screen, int next)
    {
        // Chinese and ChineseSimplified show androidCnObj and English androidObj; one identifier
        // leads to scene 2, the other to 3.
        Play.Start(language, identifier);

        Assert.True(Play.Find(screen).activeSelf);
        Assert.Equal(screen == "androidObj", Play.Find("androidObj").activeSelf);
        Assert.False(Play.Find("iosObj").activeSelf);
        // The scene is still 0 at 2.4 seconds and the next one by 2.6.
        Engine.Seconds(2.4f);
        Assert.Equal(0, Play.Scene);
        Engine.Seconds(0.2f);
        Assert.Equal(next, Play.Scene);
    }

    [Fact]
    public void StudioLogoScalesTheIconsOneAfterTheOtherThenGoesHomeAfterFiveSeconds()
    {
        Play.Start();
        Play.Load(3);
        Transform second = Play.Find("hykbIcon").transform, third = Play.Find("liangxin2Icon").transform;

        // After one frame every icon is active and the third still at zero scale; the second is
        // full at one second while the third barely starts, and the third is full at two.
        Engine.Frame();
        Assert.True(Play.Find("liangxinIcon").activeSelf);
        Assert.True(second.gameObject.activeSelf);
        Assert.True(third.gameObject.activeSelf);
        Assert.Equal(Vector3.zero, third.localScale);
        Engine.Seconds(1f);
        Assert.Equal(Vector3.one, second.localScale);
        Assert.True(third.localScale.x < 0.1f);
        Engine.Seconds(1f);
        Assert.Equal(Vector3.one, third.localScale);
        // Scene 3 holds until 4.9 seconds and scene 2 is loaded by 5.1.
        Engine.Seconds(2.9f);
        Assert.Equal(3, Play.Scene);
        Engine.Seconds(0.2f);
        Assert.Equal(2, Play.Scene);
    }

    [Fact]
    public void UIManagerObjectsFollowTheActiveStateOfHideAfterBtn()
    {
        Play.Start("Chinese");
        GameObject tip = Play.Find("androidCnTip");

        Engine.Frame();
        Assert.True(tip.activeSelf);
        Play.Find("androidCnObj").SetActive(false);
        Engine.Frame();
        Assert.False(tip.activeSelf);
    }
}
