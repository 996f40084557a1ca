using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class AnimalTests
{
    private static T Thing<T>() where T : Component => Object.FindObjectOfType<T>();

    private static T Field<T>(object owner, string name) => (T)Play.Field(owner, name).GetValue(owner);

    private static FrogAI Frog => Play.Find("Frog").GetComponent<FrogAI>();

    private static FrogHome FrogHome => Thing<FrogHome>();

    private static Transform Door => GameManager.instance.door1.transform;

    /// <summary>Puts the player there and runs two steps: the circle's trigger, then the animal's step.</summary>
    private static void StandAt(Vector3 pos)
    {
        Door.position = pos;
        Engine.Frames(2);
    }

    private static void Away() => StandAt(Door.position + new Vector3(0f, 0f, -20f));

    /// <summary>Enters the level and runs the frame in which its homes show their animals.</summary>
    private static void Level(int level = 1)
    {
        Play.Level(level);
        Engine.Frame();
    }

    private static Vector3 Home(BaseAI ai) => Object.FindObjectsOfType<BaseHomeWupi>().First(h => h.baseAI == ai).home.position;

    [Fact]
    public void AFrogHomePutsOutItsFrogAtOnceItGoesAfterTenSecondsAndTheNextFifteenSecondsLaterDropsRawMeat()
    {
        Level();
        FrogHome.matchProbability = 100f;
        Engine.Frame();
        Assert.Equal("Frog16", FrogHome.currentFrog.name);
        Assert.Equal(FrogHome.transform.position, FrogHome.currentFrog.transform.position);
        Engine.Seconds(9.8f);
        Assert.NotNull(Object.FindObjectsOfType<FrogAI>().FirstOrDefault(f => f.name == "Frog16"));
        Engine.Seconds(0.4f);
        Assert.Null(Object.FindObjectsOfType<FrogAI>().FirstOrDefault(f => f.name == "Frog16"));
        Engine.Seconds(14.6f);
        Assert.Null(FrogHome.transform.Find("RawMeat"));
        Engine.Seconds(0.4f);
        Assert.NotNull(FrogHome.transform.Find("RawMeat"));
        Assert.Contains("frogHome/frog/RawMeat: [sprite]", Play.Screen());
    }

    [Theory]
    [InlineData(100f, true, 0)]
    [InlineData(-1f, false, 2)]
    public void AVisitAfterAnEarlierOneGivesRawMeatOnARollWithinTheChanceElseItCounts(float chance, bool meat, int count)
    {
        Level();
        FrogHome.matchProbability = chance;
        Engine.Frame();
        Assert.Equal(1, Field<int>(FrogHome, "comeCount"));
        Assert.Null(FrogHome.transform.Find("RawMeat"));

        Frog.transform.position = FrogHome.transform.position;
        Engine.Frame();
        Assert.Equal(meat, FrogHome.transform.Find("RawMeat") != null);
        Assert.Equal(count, Field<int>(FrogHome, "comeCount"));
        Assert.Null(Object.FindObjectsOfType<FrogAI>().FirstOrDefault(f => f.name == "Frog16"));
    }

    [Fact]
    public void AFrogAwayOverSixSecondsTurnsWeakAndBackItIsNot()
    {
        Level();
        Assert.False(Frog.isBack);
        Engine.Seconds(5.9f);
        Assert.False(Frog.isWeak);
        Engine.Seconds(0.2f);
        Assert.True(Frog.isWeak);
        Frog.transform.position = Home(Frog);
        Engine.Frame();
        Assert.True(Frog.isBack);
        Assert.False(Frog.isWeak);
    }

    [Theory]
    [InlineData("tuziHome/tuzi", false)]
    [InlineData("tuboshuHome/tuboshu", false)]
    [InlineData("songshuHome/songshu", false)]
    [InlineData("frogHome/frog", true)]
    public void ThePlayerInARabbitGroundhogOrSquirrelHomeClearsTheFrogsWeakness(string home, bool weak)
    {
        Level();
        Engine.Seconds(6.1f);
        StandAt(Play.Find(home).transform.position);
        Assert.Equal(weak, Frog.isWeak);
    }

    [Fact]
    public void TheGroundhogWalksEveryFiveToTenSecondsToAPointWithinThirtyOfHome()
    {
        Level();
        TuboshuAI groundhog = Thing<TuboshuAI>();
        Vector3 home = Home(groundhog);
        var stills = new List<float>();
        float still = 0f;
        for (int i = 0; i < 4000; i++)
        {
            Engine.Frame();
            bool moving = groundhog.moveX != 0f || groundhog.moveY != 0f;
            if (moving && still > 0f)
            {
                stills.Add(still);
            }
            still = moving ? 0f : still + Time.deltaTime;
            Assert.InRange(groundhog.transform.position.x - home.x, -30.01f, 30.01f);
            Assert.InRange(groundhog.transform.position.y - home.y, -30.01f, 30.01f);
        }
        Assert.True(stills.Count >= 3);
        Assert.All(stills.Skip(1), s => Assert.InRange(s, 4.99f, 10.03f));
    }

    [Theory]
    [InlineData(1f, 0f)]
    [InlineData(-1f, 0f)]
    [InlineData(0f, 1f)]
    [InlineData(0f, -1f)]
    public void NoStepGoesPastTheBounds(float x, float y)
    {
        Level();
        TuboshuAI groundhog = Thing<TuboshuAI>();
        Vector3 edge = new Vector3(x * 999.99f, y * 999.99f, 60f);
        groundhog.transform.position = edge;
        groundhog.MoveTo(edge + new Vector3(x, y, 0f) * 100f, 1f);
        Engine.Frame();
        Assert.Equal(edge, groundhog.transform.position);
        groundhog.MoveTo(edge - new Vector3(x, y, 0f) * 100f, 1f);
        Engine.Frame();
        Assert.NotEqual(edge, groundhog.transform.position);
    }

    [Fact]
    public void FishDriftRoundTheirSpotWithinTwoAndAStep()
    {
        Level();
        FishAI fish = Play.Find("Fish").GetComponent<FishAI>();
        Vector2 center = Field<Vector3>(fish, "centerPos");
        float farthest = 0f;
        for (int i = 0; i < 1500; i++)
        {
            Engine.Frame();
            farthest = Mathf.Max(farthest, Vector2.Distance(fish.transform.localPosition, center));
        }
        Assert.InRange(farthest, 0.5f, 2.9f);
    }

    [Fact]
    public void AFishPastTwoFromItsSpotHeadsBackAtItsSpeedAndInDangerTenFaster()
    {
        Level();
        FishAI fish = Play.Find("FishGold").GetComponent<FishAI>();
        Vector3 center = Field<Vector3>(fish, "centerPos");
        float speed = Field<float>(fish, "speedNormal");
        fish.transform.localPosition = center + new Vector3(2.1f, 0f, 0f);
        Engine.Frame();
        Assert.True(fish.moveX < 0f);
        Assert.Equal(speed, new Vector2(fish.moveX, fish.moveY).magnitude, 3);

        fish.BeDanger();
        fish.transform.localPosition = center + new Vector3(0f, 1f, 0f);
        Engine.Frame();
        Assert.True(fish.moveY < 0f);
        Assert.Equal(speed + 10f, new Vector2(fish.moveX, fish.moveY).magnitude, 3);
    }

    [Theory]
    [InlineData(typeof(TuziAI))]
    [InlineData(typeof(TuboshuAI))]
    [InlineData(typeof(SongshuAI))]
    public void InThePlayersCircleARabbitGroundhogOrSquirrelIsInDangerAndCalmOnceOut(System.Type kind)
    {
        Level();
        BaseAI animal = Object.FindObjectsOfType<BaseAI>().First(a => a.GetType() == kind);
        StandAt(Home(animal));
        Assert.True(animal.isDanger);
        Assert.Equal(BaseAI.RunState.Run, animal.state);
        Assert.Equal(1.6f, Field<float>(animal, "speed"));
        Away();
        Assert.False(animal.isDanger);
    }

    [Fact]
    public void ASquirrelFiveSecondsInTheCircleClimbsItsTreeAndStaysThereTillReset()
    {
        Level();
        SongshuAI squirrel = Thing<SongshuAI>();
        StandAt(Home(squirrel));
        Engine.Seconds(4.9f);
        Assert.True(squirrel.songshuBody.gameObject.activeSelf);
        Engine.Seconds(0.2f);
        Assert.True(squirrel.upTree);
        Assert.DoesNotContain("Songshu/songshuBody", Play.Screen());
        Away();
        Assert.True(squirrel.upTree && squirrel.isDanger);
        squirrel.BeDie(0);
        Assert.False(squirrel.upTree || squirrel.isDanger);
        Assert.Contains("Songshu/songshuBody", Play.Screen());
    }

    [Theory]
    [InlineData("BeDie")]
    [InlineData("BeHidden")]
    [InlineData("BeActive")]
    public void ResetsBringTheSquirrelDownAndHomeButBeDieLeavesACaughtOne(string reset)
    {
        Level();
        SongshuAI squirrel = Thing<SongshuAI>();
        Vector3 home = Home(squirrel);
        squirrel.BeCatch();
        squirrel.upTree = true;
        squirrel.isDanger = true;
        squirrel.songshuBody.gameObject.SetActive(false);
        squirrel.transform.position = home + new Vector3(3f, 0f, 0f);
        Vector3 newHome = home + new Vector3(1f, 0f, 0f);
        if (reset == "BeDie")
        {
            squirrel.BeDie(0);
            Assert.True(squirrel.upTree);
            squirrel.isCatched = false;
            squirrel.BeDie(0);
        }
        else if (reset == "BeHidden")
        {
            Play.Find("songshuHome").GetComponent<BaseHomeWupi>().BeHidden();
        }
        else
        {
            squirrel.BeActive(newHome);
        }
        Assert.False(squirrel.upTree || squirrel.isDanger || squirrel.isCatched);
        Assert.True(squirrel.songshuBody.gameObject.activeSelf);
        Assert.Equal(reset == "BeActive" ? newHome : home, Field<Vector3>(squirrel, "homePosition"));
        Assert.Equal(reset == "BeActive" ? home + new Vector3(3f, 0f, 0f) : home, squirrel.transform.position);
    }

    [Fact]
    public void AFrogRestsInDangerAndHidesInWater()
    {
        Level();
        Engine.Frame();
        Assert.True(Frog.isInWater);
        Assert.DoesNotContain("animals/Frog:", Play.Screen());
        Frog.BeDanger();
        Assert.True(Frog.anim.GetBool("IsIdle"));
        Assert.Equal(0f, Frog.speed);
    }

    [Fact]
    public void AFrogOutOfItsHomeWalksAwayAtAUnitASecond()
    {
        Level();
        Vector3 home = Home(Frog);
        Frog.transform.position = home + new Vector3(3f, 0f, 0f);
        Engine.Seconds(5f);
        Assert.InRange(Frog.transform.position.x - home.x, 7.9f, 8f);
    }

    [Theory]
    [InlineData(false, false, false)]
    [InlineData(true, false, true)]
    [InlineData(false, true, true)]
    public void ASpotFishesWithChildrenOrOnceInWater(bool child, bool inWater, bool can)
    {
        Level();
        GameObject spot = new GameObject("spot");
        spot.transform.SetParent(Play.Find("animals").transform, false);
        spot.AddComponent<BoxCollider>();
        spot.AddComponent<Rigidbody>();
        FishingEnter enter = spot.AddComponent<FishingEnter>();
        if (child)
        {
            new GameObject("child").transform.SetParent(spot.transform);
        }
        spot.transform.position = inWater ? Thing<PeoplePlayer>().fishingEnter.transform.position : new Vector3(0f, -50f, 0f);
        Engine.Frame();
        Assert.Equal(can, enter.CanFishing());
    }

    [Fact]
    public void OneFishIsHookedAndTheOtherKeepsSwimmingRoundItsSpot()
    {
        Level();
        FishCheck hook = Thing<FishCheck>();
        for (int i = 0; i < 60 && !hook.hasFish; i++)
        {
            Engine.Seconds(1);
        }
        Engine.Seconds(30);
        FishAI gold = Play.Find("FishGold").GetComponent<FishAI>();
        Vector3 before = gold.transform.position;
        for (int i = 0; i < 20 && gold.transform.position == before; i++)
        {
            Engine.Seconds(1);
        }

        Assert.Equal(Wuping.FISH, hook.fish);
        Assert.True(Play.Find("Fish").GetComponent<FishAI>().isCatched);
        Assert.False(gold.isCatched);
        Assert.NotEqual(before, gold.transform.position);
    }

    [Fact]
    public void AFishSwimmingIntoTheHookIsCaughtAndFishingTakesItToTheBag()
    {
        PlayerDataManager.instance.handThings.Clear();
        Level();
        FishAI fish = Play.Find("Fish").GetComponent<FishAI>();
        FishCheck hook = Thing<FishCheck>();
        fish.transform.position = hook.transform.position - new Vector3(1.5f, 0f, 0f);
        fish.moveX = 20f;
        fish.moveY = 0f;
        fish.distance = 10f;
        Engine.Frame();
        Assert.False(hook.hasFish);
        Engine.Frames(2);
        Assert.True(hook.hasFish);
        Assert.True(fish.isCatched);
        Assert.Equal(Wuping.FISH, hook.fish);

        Thing<PeoplePlayer>().TodoFishing();
        Assert.Equal(1, PlayerDataManager.instance.hasBuildWuping(Wuping.FISH.id));
        Assert.False(hook.hasFish);
    }

    [Theory]
    [InlineData(0, true)]
    [InlineData(20, false)]
    public void WithNoFishOnTheHookARollPlusLuckIsKeyedIntoTheLevelsFishingTable(int lucky, bool any)
    {
        PlayerDataManager.instance.handThings.Clear();
        Level(2);
        PeoplePlayer player = Thing<PeoplePlayer>();
        Play.Field(player.fishingEnter, "addLucky").SetValue(player.fishingEnter, lucky);
        for (int i = 0; i < 100; i++)
        {
            player.TodoFishing();
        }
        int[] table = { Wuping.Coin.id, Wuping.WaterFruit.id, Wuping.MudFish.id, Wuping.MudShrimp.id };
        Assert.All(PlayerDataManager.instance.handThings.Keys, id => Assert.Contains(id, table));
        int caught = PlayerDataManager.instance.handThings.Values.Sum();
        Assert.True(any ? caught > 0 && caught < 100 : caught == 0);
    }
}
