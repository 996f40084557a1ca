/*
 * Checks level-1 player controls and in-game UI pieces by entering the level, sending Host
 * commands such as press, drag, release and click, and advancing engine time. The small helpers
 * read state for the assertions. Door is the transform the tests move and measure as the player,
 * CameraTran is the camera's transform, and Field reads private instance fields. Active gives the
 * activeSelf of a named object, and Acted tells whether GuideManager recorded an (action, value)
 * pair. Most assertions run after fixed waits, so they depend on the durations in the game's
 * scripts.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class PlayerTests
{
    private static Transform Door => GameManager.instance.door1.transform;

    private static Transform CameraTran => CameraMove.instance.transform;

    /// <summary>
    /// Searches only non-public instance fields; for a public field, Play.Field searches both
    /// kinds.
    /// </summary>
    private static T Field<T>(object owner, string name) =>
        (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);

    private static bool Active(string name) => Play.Find(name).activeSelf;

    /// <summary>
    /// Matches a freshly built pair, so it relies on the element type comparing by value.
    /// </summary>
    private static bool Acted(int action, int value) => GuideManager.instance.actions.Contains(new(action, value));

    /// <summary>Enters level 1 and runs its first second.</summary>
    private static void Level()
    {
        Play.Level(1);
        // Every test here starts from this point, one second into level 1.
        Engine.Seconds(1);
    }

    /// <summary>Presses the joystick and drags it up, as a finger does.</summary>
    private static void Walk()
    {
        // The press is at (100,100) and the drag goes 60 pixels up, which the first test shows
        // moves toward +z.
        Play.Do("press moveControl 100 100");
        Play.Do("drag moveControl 100 160");
    }

    [Fact]
    public void DragsLeftRightUpAndDownWalkWestEastNorthAndSouthEquallyFastEachStepAndReleasingStops()
    {
        Level();
        // Each drag is 60 pixels from the press point: left, right, up and down, paired with -x,
        // +x, +z and -z.
        foreach ((string drag, Vector3 way) in new[] { ("40 100", new Vector3(-1f, 0f, 0f)), ("160 100", Vector3.right), ("100 160", new Vector3(0f, 0f, 1f)), ("100 40", new Vector3(0f, 0f, -1f)) })
        {
            Vector3 start = Door.position;
            Play.Do("press moveControl 100 100");
            Play.Do("drag moveControl " + drag);
            Engine.Seconds(0.5f);
            Vector3 half = Door.position;
            Engine.Seconds(0.5f);
            Play.Do("release moveControl");
            Vector3 one = Door.position;
            Engine.Seconds(0.5f);

            // Both half seconds must advance more than 0.1 along the way, so walking keeps going
            // and does not stop after a start.
            Assert.True(Vector3.Dot(half - start, way) > 0.1f && Vector3.Dot(one - half, way) > 0.1f, drag);
            // Removing the part along the way leaves the sideways drift, which must be zero to 4
            // places.
            Assert.Equal(0f, (one - start - way * Vector3.Dot(one - start, way)).magnitude, 4);
            Assert.Equal(one, Door.position);
            // One second of walking covers 0.667 × 3.889 ≈ 2.594 units, to 2 places, in every
            // direction.
            Assert.Equal(0.667f * 3.889f, Vector3.Dot(one - start, way), 2);
        }
        // Screen lists the player object with its current position, which ties the text view to
        // the scene.
        Assert.Contains("people/door1: [sprite] " + Door.position, Play.Screen());
    }

    [Fact]
    public void TheJoystickFollowsTheDragsDirectionAndCapsItsLengthAtItsReach()
    {
        Level();
        Vector3 start = Door.position;
        Play.Do("press moveControl 100 190");
        // A 90-pixel drag up; the distance covered in half a second is taken as the speed at the
        // joystick's reach.
        Play.Do("drag moveControl 100 280");
        Engine.Seconds(0.5f);
        Play.Do("release moveControl");
        float atReach = (Door.position - start).magnitude;

        start = Door.position;
        Play.Do("press moveControl 100 100");
        // The diagonal is 180 pixels on each axis, about 255 long, so it passes the reach. It must
        // cover the same distance as the straight drag, with equal x and z, which gives a
        // 45-degree heading.
        Play.Do("drag moveControl 280 280");
        Engine.Seconds(0.5f);
        Play.Do("release moveControl");
        Vector3 diagonal = Door.position - start;
        Assert.Equal(atReach, diagonal.magnitude, 3);
        Assert.Equal(diagonal.x, diagonal.z, 3);
        Assert.True(diagonal.x > 0f);
    }

    [Fact]
    public void TheLazyLockStopsThePlayerForItsTimeUnlessPressedAgain()
    {
        Level();
        Walk();
        Engine.Seconds(0.2f);
        // The one-second lock starts while the finger is still down; the drag that follows must
        // not move the player.
        MoveControl.instance.SetLazyControl(1f);
        Engine.Frame();
        Vector3 locked = Door.position;
        Play.Do("drag moveControl 100 160");
        Engine.Seconds(0.5f);

        Assert.Equal(locked, Door.position);
        Assert.True(Field<bool>(MoveControl.instance, "lazyControl"));
        // One frame, 0.5 seconds and 0.6 seconds add up to more than the 1-second lock, so the
        // flag clears.
        Engine.Seconds(0.6f);
        Assert.False(Field<bool>(MoveControl.instance, "lazyControl"));

        // A fresh press during a 5-second lock still walks more than 0.5 units north in half a
        // second.
        MoveControl.instance.SetLazyControl(5f);
        Walk();
        Engine.Seconds(0.5f);
        Assert.True(Door.position.z > locked.z + 0.5f);
    }

    [Theory]
    [InlineData(5f, 0f, 1.25f, 0f)]
    [InlineData(-3f, 0f, -1.25f, 0f)]
    [InlineData(0f, 4f, 0f, 1f)]
    [InlineData(0.5f, -0.5f, 0f, 0f)]
    public void TheCameraTrailsThePlayerWithin125AcrossAnd1Up(float dx, float dy, float lagX, float lagY)
    {
        Level();
        Vector3 camera = CameraTran.localPosition;
        Door.localPosition += new Vector3(dx, dy, 0f);
        Engine.Frame();

        Vector3 gap = Door.localPosition - CameraTran.localPosition;
        // A nonzero expected lag is checked exactly; a zero only bounds the gap by the limit.
        if (lagX != 0f) Assert.Equal(lagX, gap.x, 3);
        else Assert.InRange(System.Math.Abs(gap.x), 0f, 1.25f);
        if (lagY != 0f) Assert.Equal(lagY, gap.y, 3);
        else Assert.InRange(System.Math.Abs(gap.y), 0f, 1f);
        Assert.NotEqual(camera, CameraTran.localPosition);
        // The camera must move after one frame but keep its depth.
        Assert.Equal(camera.z, CameraTran.localPosition.z);
    }

    [Fact]
    public void GuideEventsShowTheThrowDropFishingAndFastPlayButtonsAndTheirClicksReport()
    {
        Level();
        Assert.False(Active("throwBtn") || Active("dropBtn") || Active("fishingDoingBtn") || Active("fastPlayBtn"));
        // The four guide events are raised in order; after them all four buttons must be shown.
        foreach (int guide in new[] { 30150, 30151, 30152, 30153 }) EventManager.OnEvent(guide);

        Assert.True(Active("throwBtn") && Active("dropBtn") && Active("fishingDoingBtn") && Active("fastPlayBtn"));
        Assert.True(Acted(5006, 0) && Acted(5008, 0));
        Play.Do("click dropBtn");
        Play.Do("click fastPlayBtn");
        Play.Do("click fishingDoingBtn");
        // togetherBtn is shown directly before its click so that click can be recorded and hide
        // it.
        ActionManager.instance.ShowTogetherBtn(true);
        Play.Do("click togetherBtn");

        Assert.True(Acted(5004, 0) && Acted(5012, -1) && Acted(5015, 1));
        Assert.False(Active("fishingDoingBtn") || Active("togetherBtn"));
        // Clicking fishingDoingBtn must save a non-empty speedFishStartTime.
        Assert.NotEqual("", PlayerPrefs.GetString("speedFishStartTime", ""));
    }

    [Theory]
    [InlineData(23, true)]
    [InlineData(24, false)]
    public void AFinishedDropOrBuildAtItsGuideStepPointsAtTheNextThing(int step, bool drop)
    {
        Level();
        // The guide step decides how the step finishes: at 23 through dropOkBtn and DropFinished,
        // at 24 through dropBtn and BuildFinished.
        DBManager.instance.guideIndex = step;
        int raised = 0;
        EventManager.AddHandler(10000, () => raised++);
        ActionManager.instance.ShowDropBtn();
        ActionManager.instance.DropOk();
        Play.Do(drop ? "click dropOkBtn" : "click dropBtn");
        if (drop) ActionManager.instance.DropFinished();
        else ActionManager.instance.BuildFinished();

        Assert.Equal(1, raised);
        Assert.Equal(1, PlayerPrefs.GetInt("action_guide" + step));
        Assert.True(drop ? Acted(5004, 2) && Acted(5004, 1) : Acted(5005, 1));
        // A second BuildFinished raises event 10000 again only at step 24, giving 2 there and 1 at
        // step 23.
        ActionManager.instance.BuildFinished();
        Assert.Equal(drop ? 1 : 2, raised);
    }

    [Theory]
    [InlineData(9, true)]
    [InlineData(10, false)]
    public void BuildingAFireSavesItsTimeUnderTenFiresAndHidesAtTen(int fires, bool saved)
    {
        Level();
        // The fire count is set in both places the click reads, the player's arguments and the
        // main ground.
        PlayerController.instance.GetPlayerArguments().newFireNum = fires;
        MapManager.instance.mainGround.lArguments = fires;
        ActionManager.instance.ShowHuobaBtn();
        Play.Do("click buildFireBtn");

        // At 9 the button stays, a time is saved and both counts stay 9. At 10 the button hides
        // and both counts drop to 0.
        Assert.Equal(saved, Active("buildFireBtn"));
        Assert.Equal(saved, PlayerPrefs.GetString("newfireTime", "") != "");
        Assert.Equal(saved ? 9 : 0, PlayerController.instance.GetPlayerArguments().newFireNum);
        Assert.Equal(saved ? 9 : 0, MapManager.instance.mainGround.lArguments);
        Assert.True(saved ? Acted(5010, 0) : Acted(5011, 0));
        if (saved)
        {
            Play.Do("click resetHuobaBtn");
            // The reset button overwrites the saved fire time with "-1".
            Assert.Equal("-1", PlayerPrefs.GetString("newfireTime"));
        }
    }

    [Fact]
    public void ADemoHasNoFastPlay()
    {
        Level();
        DBManager.instance.isPlayDemo = true;
        // The same event that shows fastPlayBtn in the guide test must leave it hidden in a demo.
        EventManager.OnEvent(30153);

        Assert.False(Active("fastPlayBtn"));
    }

    [Fact]
    public void PressingThrowWithNothingToThrowArmsNothing()
    {
        Level();
        EventManager.OnEvent(30150);
        // No stone is in hand, so after half a second of pressing nothing is armed and the arrow
        // stays hidden.
        Play.Do("press throwBtn 640 100");
        Engine.Seconds(0.5f);

        Assert.False(OnShootStayPressed.instance.isDown);
        Assert.False(Active("throwBtn/moveArrow"));
    }

    [Fact]
    public void WithAStoneInHandTheShotReadiesAfterTheHoldDragAimsAndReleaseHides()
    {
        Level();
        EventManager.OnEvent(30150);
        // Activating the first cloth of throwStone is what counts as holding a stone.
        PeopleActionTail.instance.throwStone.cloth[0].SetActive(true);
        RectTransform arrow = OnShootStayPressed.instance.moveArrow;
        Play.Do("press throwBtn 640 100");
        Assert.True(arrow.gameObject.activeSelf);
        Play.Do("drag throwBtn 700 180");
        // A drag before the hold time has passed leaves the arrow at unit scale.
        Assert.Equal(Vector3.one, arrow.localScale);

        Engine.Seconds(0.4f);
        Play.Do("drag throwBtn 700 180");
        Assert.True(arrow.localScale.y > 100f);
        // The drag is 60 right and 80 up from the press. The angle whose tangent is 60/80 is 36.87
        // degrees, and Vars.__Direction holds it negated.
        Assert.Equal(-36.87f, Vars.__Direction, 2);
        Play.Do("release throwBtn");
        Assert.False(arrow.gameObject.activeSelf);
    }

    [Fact]
    public void AReleaseInTheHoldCancelsTheShot()
    {
        Level();
        EventManager.OnEvent(30150);
        PeopleActionTail.instance.throwStone.cloth[0].SetActive(true);
        Play.Do("press throwBtn 640 100");
        Engine.Seconds(0.1f);
        // A release 0.1 seconds into the hold cancels the shot, so a later drag neither arms it
        // nor scales the arrow.
        Play.Do("release throwBtn");
        Engine.Seconds(0.5f);
        Play.Do("drag throwBtn 700 180");

        Assert.False(OnShootStayPressed.instance.isDown);
        Assert.False(Active("throwBtn/moveArrow"));
        Assert.Equal(Vector3.one, OnShootStayPressed.instance.moveArrow.localScale);
    }

    [Fact]
    public void TheMissSignAndTheBloodsShow06SecondsAndTheBloodBoxOneAndAHalfWithItsShareOfBlood()
    {
        Level();
        ThrowManager signs = ThrowManager.instance;
        signs.ShowMissObj(Vector3.zero);
        signs.ShowAnimalBloods(Vector3.zero);
        // With 1 of 4, the back bar is 0.7 wide and the front bar is 0.7 × 1/4 = 0.175.
        signs.ShowAnimalBloodBox(Vector3.zero, 1, 4);

        Assert.True(signs.missObj.gameObject.activeSelf && signs.bloodsTran.gameObject.activeSelf && signs.bloodBoxTran.gameObject.activeSelf);
        Assert.Equal(0.7f, signs.bloodBoxBack.size.x, 4);
        Assert.Equal(0.175f, signs.bloodBoxFront.size.x, 4);
        // After 0.7 seconds the miss sign and the bloods are gone but the box stays. After 1.6
        // seconds in all, the box is gone too.
        Engine.Seconds(0.7f);
        Assert.False(signs.missObj.gameObject.activeSelf || signs.bloodsTran.gameObject.activeSelf);
        Assert.True(signs.bloodBoxTran.gameObject.activeSelf);
        Engine.Seconds(0.9f);
        Assert.False(signs.bloodBoxTran.gameObject.activeSelf);
        signs.ShowWaterSlash(Vector3.one);
        Assert.All(signs.partTran.GetComponentsInChildren<ParticleSystem>(), p => Assert.True(p.isPlaying));
    }

    [Theory]
    [InlineData(0, ToolIconType.shoushi, "ThrowStone", 4)]
    [InlineData(1, ToolIconType.huoba, "ThrowStone", 5)]
    [InlineData(2, ToolIconType.gong, "ThrowStone", 4)]
    [InlineData(3, ToolIconType.zuzi, "Default", 5)]
    [InlineData(4, ToolIconType.baozhu, "ThrowStone", 5)]
    [InlineData(5, ToolIconType.huoba, "ThrowStone", 5)]
    public void SwitchSetsTheToolItsJoystickIconLayerAndTorchFireOtherIdsNothing(int id, ToolIconType icon, string layer, int fire)
    {
        Level();
        ToolManager tools = ToolManager.instance;
        Assert.Equal(ToolIconType.shoushi, JoyStickCtrl.instance.toolIconType);
        tools.Switch(1);
        Assert.Equal(5, MoleMole.FireCtrl.instance.huoBaLv);
        tools.Switch(id);

        Assert.Equal(id > 4 ? 1 : id, tools.GetToolId());
        Assert.Equal(icon, JoyStickCtrl.instance.toolIconType);
        Assert.Equal(icon.ToString(), JoyStickCtrl.instance.toolIcon.sprite.name);
        Assert.Equal(layer, LayerMask.LayerToName(Door.gameObject.layer));
        Assert.Equal(fire, MoleMole.FireCtrl.instance.huoBaLv);
        Assert.Equal(fire, MoleMole.FireCtrl.instance.fireLv);
        Assert.Equal(id == 2, tools.toolGong.gameObject.activeSelf);
        Assert.Equal(id == 4, tools.toolFish.gameObject.activeSelf);
        Assert.Equal(id == 4 ? Door : tools.transform, PoolManager.Pools["ToolPools"].transform.parent);
        Assert.Equal(1, PlayerPrefs.GetInt("achievement_shoushiancachenggong"));
    }

    [Fact]
    public void TheStarterToolsShowWhenEnabled()
    {
        Level();
        ToolDefaultManager starters = ToolDefaultManager.instance;
        Assert.False(starters.knife.gameObject.activeSelf || starters.highTool.gameObject.activeSelf);
        starters.SetKnifeEnable();
        starters.SetAxEnable();
        starters.SetWadiqiEnable();
        starters.SetHighToolEnable();
        starters.SetWormEnable();
        starters.SetBoneNeedleEnable();

        // The default GetComponentsInChildren skips inactive objects, so the count is the active
        // children, minus one for the starters' own transform.
        Assert.Equal(6, starters.GetComponentsInChildren<Transform>().Length - 1);
    }

    [Fact]
    public void BloodSplattersOneAtATimeToSix()
    {
        Level();
        BloodManager.instance.ShowBlood();
        Engine.Seconds(0.1f);
        // After 0.1 seconds only one or two splatters show, so they appear over time; after 0.6
        // seconds all of them are active.
        int early = BloodManager.instance.bloods.Count(b => b.gameObject.activeSelf);
        Engine.Seconds(0.5f);

        Assert.InRange(early, 1, 2);
        Assert.All(BloodManager.instance.bloods, b => Assert.True(b.gameObject.activeInHierarchy));
    }

    [Fact]
    public void TheCompanionsBloodBoxShowsItsBarsAndIsGoneAfterThreeSeconds()
    {
        Level();
        NpcBloodBox box = Play.Find("npcBloodBox").GetComponent<NpcBloodBox>();
        box.ShowBlood(0.5f, 0.2f, Door);
        Engine.Seconds(2.9f);

        Assert.True(box.gameObject.activeSelf);
        // Shares of 0.5 and 0.2 give widths 45 and 18, each a share of a 90 bar.
        Assert.Equal(45f, box.shiwuRect.sizeDelta.x, 3);
        Assert.Equal(18f, box.waterRect.sizeDelta.x, 3);
        Engine.Seconds(0.2f);
        // The box is still shown at 2.9 seconds and hidden at 3.1 seconds.
        Assert.False(box.gameObject.activeSelf);
    }

    [Theory]
    [InlineData(5f, true)]
    [InlineData(-5f, false)]
    public void AGainPopsUpAtTheTouchForOneAndAHalfSecondsALossDoesNot(float num, bool shown)
    {
        Level();
        TinengChangeItem[] items = TinengChangeManager.instance.items;
        TinengChangeManager.instance.SetTinengChange(TinengChange.TiliChange, num);
        Engine.Frame();

        // A gain of 5 shows the first item; a loss of 5 shows none.
        Assert.Equal(shown, items[0].gameObject.activeSelf);
        Engine.Seconds(1.6f);
        Assert.All(items, i => Assert.False(i.gameObject.activeSelf));
    }

    [Fact]
    public void AChosenTipShowsForItsTimeAndASecondMeanwhileIsDropped()
    {
        Level();
        ChoseTipManager.instance.ShowText("first", 1f);
        // This call comes while "first" is showing and is dropped. At 0.9 seconds the text is
        // still "first", and the tip is hidden by 1.4 seconds.
        ChoseTipManager.instance.ShowText("second", 1f);
        Engine.Seconds(0.9f);

        Assert.Equal("first", Play.Text("choseTipText"));
        Assert.True(Active("choseTip"));
        Engine.Seconds(0.5f);
        Assert.False(Active("choseTip"));
        // Once the first tip is gone, the same call shows the second tip at once.
        ChoseTipManager.instance.ShowText("second", 1f);
        Assert.Equal("second", Play.Text("choseTipText"));
    }

    [Theory]
    [InlineData(0, "提交简历！")]
    [InlineData(4, "oh my god")]
    [InlineData(5, "")]
    public void RankWordsShowOverThePlayerForRanksZeroToFour(int rank, string words)
    {
        Level();
        LookTextManager.instance.SayRankingWords(rank);
        Engine.Frame();

        // Ranks 0 and 4 have words; rank 5 leaves the text empty.
        Assert.Equal(words, Play.Text("lookTextShow"));
        LookTextManager.instance.ShowOtherText("look", 1f);
        Assert.Equal("look", Play.Text("lookTextShow"));
        LookTextManager.instance.LookOtherPeopleText(true, "hi", 1f, Door);
        Assert.Equal("hi", Play.Text("rightText"));
        // After 1.1 seconds the 1-second right text is hidden.
        Engine.Seconds(1.1f);
        Assert.False(Active("rightText"));
    }

    [Theory]
    [InlineData(false, true)]
    [InlineData(true, false)]
    public void ThePointTipShowsUnlessItsKeyIsSaved(bool saved, bool shown)
    {
        Level();
        GameManager.instance.uid = "u1";
        // The saved key joins the tip name with the uid, so uid must be set before the key is
        // written.
        if (saved) PlayerPrefs.SetInt(PointTipTime.CHANGE_FACE_DIE + "u1", 1);
        PointTipNewManager.instance.GiveThePointTip(Play.Find("throwBtn").GetComponent<RectTransform>(), PointTipTime.CHANGE_FACE_DIE);
        Engine.Seconds(6f);

        Assert.Equal(shown, Active("pointTip"));
        PointTipNewManager.instance.SetDisable();
        Assert.False(Active("pointTip"));
    }

    [Theory]
    [InlineData("sureBtn")]
    [InlineData("cancelBtn")]
    public void TheSureBoardClosesOnEitherButton(string button)
    {
        Level();
        SureOrNotManager.instance.OpenSureOrNot();
        Assert.True(Active("sureBoard"));
        Play.Do("click " + button);

        Assert.False(Active("sureBoard"));
    }

    [Fact]
    public void ADetailRowShowsAGainOrALossAndAGainOrCostReachesTheMaterialViewOfTheStage()
    {
        Level();
        DetailItem detail = Play.Find("detailRow").GetComponent<DetailItem>();
        // With order 2 the gain flies to the normal material view once, and the easy view stays at
        // 0.
        StageManager.instance.order = 2;
        detail.SetDetailGetEnable(Wuping.Stone, 3);
        Assert.Equal("+3 Stone", Play.Text("detailText"));
        Engine.Seconds(1.6f);
        Assert.Equal(1, DialogManager.instance.diaCailiaoViewNormal.flyCount);

        detail.SetDetailCostEnable(Wuping.Stone, 1);
        detail.SetDetailDisable();
        detail.SetDetailLoseEnable(Wuping.Stone, 2);
        Assert.Equal("-2 Stone", Play.Text("detailText"));
        Engine.Seconds(1.6f);
        // The loss adds no fly, so the count is still 1 after another 1.6 seconds.
        Assert.Equal(1, DialogManager.instance.diaCailiaoViewNormal.flyCount);
        Assert.Equal(0, DialogManager.instance.diaCailiaoViewEasy.flyCount);
    }

    [Theory]
    [InlineData(3, "2/3", false)]
    [InlineData(2, "2/2", true)]
    public void AMaterialRowShowsHaveOverNeedAmberWhenShort(int need, string shown, bool enough)
    {
        Level();
        // Two stones in hand: a need of 3 shows "2/3" in amber and ifLoseCailiao gives 1; a need
        // of 2 shows white and 0.
        PlayerDataManager.instance.handThings[Wuping.Stone.id] = 2;
        CailiaoItem cailiao = Play.Find("cailiaoRow").GetComponent<CailiaoItem>();
        cailiao.SetCailiaoEnable(Wuping.Stone, need);

        Assert.Equal(shown, Play.Text("cailiaoNum"));
        Assert.Equal(enough ? Color.white : new Color(1f, 0.7921569f, 0f), cailiao.cailiaoNum.color);
        Assert.Equal(enough ? 0 : 1, cailiao.ifLoseCailiao());
        cailiao.SetCailiaoDisable();
        Assert.Null(cailiao.currentWp);
    }

    [Fact]
    public void AFindRowShowsWhatIsHeldOverOne()
    {
        Level();
        PlayerDataManager.instance.handThings.Remove(Wuping.Stone.id);
        Play.Find("findRow").GetComponent<FindWupingItem>().SetActive(Wuping.Stone);

        // With no stone held, the row shows zero over the one needed.
        Assert.Equal("0 /1", Play.Text("findTip"));
        Assert.True(Active("findRow"));
    }
}
