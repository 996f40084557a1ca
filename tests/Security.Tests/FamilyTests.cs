using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FamilyTests
{
    private static LaolaPlayer Laola => LaolaPlayer.instance;

    private static int Biscuits => PlayerDataManager.instance.hasBuildWuping(Wuping.binggan.id);

    /// <summary>
    /// GetComponentsInChildren skips inactive objects by default, so only lines being shown count.
    /// </summary>
    private static string[] Talk => Laola.GetComponentsInChildren<Text>().Select(t => t.text).ToArray();

    /// <summary>Enters family level 6 carrying only the biscuits given and runs the frames in which the companion and her child come.</summary>
    private static void Family(int biscuits = 0)
    {
        PlayerDataManager.instance.handThings.Clear();
        PlayerDataManager.instance.ChangeThing(Wuping.binggan.id, biscuits);
        Play.Level(6);
        Engine.Frames(3);
    }

    private static void AutoEat() => typeof(LaolaPlayer).GetMethod("AutoEatSomeThing", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(Laola, null);

    [Fact]
    public void TheCompanionSaysNothingAtFirstAsksEatsAndDrinksOnceAndStillThirstyQueuesHerNextLine()
    {
        string output = Play.Output(() => Family(2));

        Assert.Empty(Talk);
        // Splitting gives one more part than there are matches: two biscuits eaten and one drink.
        Assert.Equal(2, output.Split("NPC eats binggan").Length - 1);
        Assert.Equal(1, output.Split("NPC drinks 800").Length - 1);
        Assert.Equal(0, Biscuits);
        // With no biscuits food stays at 300, so each biscuit adds 300: 300 + 2 × 300 = 900.
        Assert.Equal(900, Laola.currentLaolaShiwu, 0.01);
        Assert.Equal(900, Laola.currentRanShiwu, 0.01);
        Assert.Equal(1100, Laola.currentLaolaWater, 0.01);
        // 1100 is still under half of 2400, so a thirsty line is queued.
        Assert.Equal("还是好渴，再找些水吧。", Play.Field(Laola, "nextSpeakWord").GetValue(Laola));
        Assert.True(Play.Find("autoAsk").activeSelf);
        PlayerDataManager.instance.ChangeThing(Wuping.binggan.id, 1);
        // Without ClearAutoEatDrinkFail, a second AutoEat eats nothing even with a biscuit and
        // food under half.
        Assert.DoesNotContain("NPC", Play.Output(AutoEat));
        Engine.Seconds(2f);
        Assert.Empty(Talk);
    }

    [Fact]
    public void FullAgainAndThenUnderHalfSheAsksAndEatsAgain()
    {
        Family();
        PlayerDataManager.instance.ChangeThing(Wuping.binggan.id, 1);
        // Filling to 2400 for a frame and then dropping to 300 lets her eat again.
        Laola.InitShiwuWater(2400f, 2400f, 2400f, 2400f);
        Engine.Frame();
        Laola.InitShiwuWater(300f, 2400f, 2400f, 2400f);

        Assert.Contains("NPC eats binggan", Play.Output(() => Engine.Frame()));
        Assert.Equal(0, Biscuits);
    }

    [Fact]
    public void PlayingRanHerFirstLossOfHimSaysSheFoundHimAndTheNextThatSheDidNot()
    {
        Family();
        StoryPlayer.instance.isRanPlayer = true;

        Laola.SetNextSpeakWord(null, true);
        Assert.Equal(new[] { "找到你了，别再乱跑了。" }, Talk);
        // Two seconds between calls move her to the second line.
        Engine.Seconds(2f);
        Laola.SetNextSpeakWord(null, true);
        Assert.Equal(new[] { "绒绒，你在哪里？" }, Talk);
    }

    [Fact]
    public void WithNoFoodInTheBagSheAsksAndEatsNothing()
    {
        string output = Play.Output(() => Family());

        Assert.True(Play.Find("autoAsk").activeSelf);
        Assert.DoesNotContain("NPC eats", output);
        Assert.Equal(300, Laola.currentLaolaShiwu, 0.01);
    }

    [Theory]
    [InlineData(false, 1300f, 1300f, 0f, 0, false, false)]
    [InlineData(false, 1100f, 1300f, 0f, 0, true, false)]
    [InlineData(false, 1300f, 1100f, 0f, 0, true, true)]
    [InlineData(true, 2400f, 1100f, 800f, 0, true, true)]
    [InlineData(true, 2400f, 1100f, 799f, 0, true, false)]
    [InlineData(true, 2400f, 1100f, 800f, 1, true, false)]
    public void SheEatsUnderHalfFoodOrWaterAndDrinksUnderHalfWaterAsTheOnePlayedOnlyWith800StoredOnMap0(bool played, float food, float water, float stored, int map, bool eats, bool drinks)
    {
        Family();
        StoryPlayer.instance.isLaolaPlayer = played;
        PlayerInfo player = DataCenter.Instance.GetGameData().player;
        player.shui = stored;
        player.map = map;
        PlayerDataManager.instance.ChangeThing(Wuping.binggan.id, 1);
        Laola.InitShiwuWater(food, water, 2400f, 2400f);
        // Clears the failures left by the arrival frames, when she had no food.
        Laola.ClearAutoEatDrinkFail();

        AutoEat();

        Assert.Equal(eats ? 0 : 1, Biscuits);
        Assert.Equal(water + (drinks ? 800f : 0f), Laola.currentLaolaWater, 0.01);
        // Stored water is spent to 0 only when she is played and drinks.
        Assert.Equal(played && drinks ? 0f : stored, player.shui);
    }

    [Fact]
    public void WhileHerButtonsShowSheWalksTowardThePointerFacingItsSideAndHungRanPutsHimOnHerBack()
    {
        Family();
        float x = Laola.transform.position.x;
        Play.Do("press laola " + (x + 50f) + " 19");
        Engine.Frames(10);
        Assert.True(Laola.transform.position.x > x);
        // The sign of localScale.x tells which side she faces.
        Assert.True(Laola.transform.localScale.x > 0f);
        x = Laola.transform.position.x;
        Play.Do("press laola " + (x - 50f) + " 19");
        Engine.Frames(10);
        Assert.True(Laola.transform.position.x < x);
        Assert.True(Laola.transform.localScale.x < 0f);

        Play.Do("click hungRanBtn");

        Assert.True(Laola.hungRan);
        Assert.True(Laola.carrySprite.enabled);
        Assert.Equal("ranSprite", Laola.carrySprite.sprite.name);
        Assert.False(Play.Find("laolaButtons").activeSelf);
        Assert.Contains("laola/carry: [sprite ranSprite]", Play.Screen());
    }

    [Theory]
    [InlineData(3f, false, 0.8f)]
    [InlineData(2f, false, 0.6f)]
    [InlineData(0.5f, false, 0f)]
    [InlineData(3f, true, 0f)]
    public void RanFollowsOver2Point5At0Point8Over1At0Point6ElseIdlesAndInBossLevelsIdles(float away, bool boss, float speed)
    {
        Family();
        RanPlayer ran = RanPlayer.instance;
        Rigidbody body = ran.GetComponent<Rigidbody>();
        Play.Field(ran, "countTime").SetValue(ran, 1f);
        GameController.instance.isBoss = boss;
        // Zeroing the velocity makes the measured speed come from this frame alone.
        body.velocity = Vector3.zero;
        ran.transform.position = ran.ranBloodTarget.position + new Vector3(away, 0f, 0f);

        Engine.Frame();

        Assert.Equal(speed, body.velocity.magnitude, 0.001);
        Assert.Equal(speed == 0f, ran.GetComponent<Animator>().GetBool("Idle"));
    }

    [Fact]
    public void ATalksLinesComeAt0And4And6Seconds()
    {
        Family();
        Engine.Seconds(2f);

        Laola.GetComponent<LaolaTalkEnity>().LaolaTalk(DeyeTalkType.TYPE_IN_WATER_TALK_WITH_LAOLA);

        Assert.Equal(new[] { "水好凉，ED，慢慢走。" }, Talk);
        // Lines come at 0 s, at 4 s (empty at 3.9 s, shown by 4.1 s) and at 6 s.
        Engine.Seconds(3.9f);
        Assert.Empty(Talk);
        Engine.Seconds(0.2f);
        Assert.Equal(new[] { "抱紧绒绒，别让他沾水。" }, Talk);
        Engine.Seconds(2f);
        Assert.Equal(new[] { "前面就是岸了。" }, Talk);
    }
}
