/*
 * Checks the level-1 weather: when rain and snow show by time and player position, the rain sound
 * and its fade, the training and old-man rain triggers, the saved weather keys and the ambient
 * sound loops. Weathered loads level 1 and reloads the weather at level 0, next level 0 and the
 * given time before placing the player. Player sets the position and runs one frame so the
 * position checks in the manager's update see it. Field reads private instance fields by
 * reflection for values with no public access.
 */
using System.Reflection;
using Admin;
using UnityEngine;
using Xunit;

public class WeatherTests
{
    private static WeatherManager Weather => WeatherManager.instance;

    private static AudioSource RainSound => Weather.GetComponent<AudioSource>();

    /// <summary>
    /// A wrong name makes GetField return null, so the call throws and the test fails.
    /// </summary>
    private static T Field<T>(object owner, string name) =>
        (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);

    /// <summary>Enters level 1 with the weather at that time (level 0 keeps it there) and the player at (x, z).</summary>
    private static void Weathered(float time, float x = 0f, float z = 0f)
    {
        Play.Level(1);
        Weather.ReloadSaveData(0f, 0f, time);
        Player(x, z);
    }

    /// <summary>Puts the player at (x, z) and runs a frame.</summary>
    private static void Player(float x, float z)
    {
        Damon.instance.transform.position = new Vector3(x, 0f, z);
        Engine.Frame();
    }

    [Fact]
    public void ALevelStartsCalmWithRainAndSnowHiddenAndTheRainSoundSilent()
    {
        Play.Home();
        Play.Do("click trainBtn");
        // Five seconds after the click are captured so any logged exception fails the test.
        string log = Play.Output(() => Engine.Seconds(5));

        Assert.DoesNotContain("Exception", log);
        Assert.Equal("GameScene", Application.loadedLevelName);
        Assert.False(Weather.rainObj.activeSelf);
        Assert.False(Weather.snowObj.activeSelf);
        Assert.False(RainSound.isPlaying);
        // The rain sound starts at volume 0 as well as stopped.
        Assert.Equal(0f, RainSound.volume);
    }

    [Theory]
    [InlineData(0, true)]
    [InlineData(1, false)]
    public void HelpingTheOldManStartsTheWeatherOnceWithItsWordsSaveAndQuestStep(int soundValue, bool plays)
    {
        Play.Level(1);
        // With soundValue 0 the rain sound plays and with 1 it does not, though its volume reaches
        // 1 either way.
        StorageManager.soundValue = soundValue;
        Weather.HelpOldManTaskToRain();
        Engine.Seconds(1);

        Assert.True(Weather.rainObj.activeSelf);
        Assert.False(Weather.snowObj.activeSelf);
        Assert.Equal("600011", Play.Text("talkText"));
        // Next level 1000 is saved under level1_RainNextLevel, and the quest_Q11 step is set to 1.
        Assert.Equal(1000f, PlayerPrefs.GetFloat("level1_RainNextLevel"));
        Assert.Equal(1, PlayerPrefs.GetInt("quest_Q11"));
        Assert.Equal(plays, RainSound.isPlaying);
        Assert.Equal(1f, RainSound.volume);
        // A second call leaves the quest step at 1.
        Weather.HelpOldManTaskToRain();
        Assert.Equal(1, PlayerPrefs.GetInt("quest_Q11"));
    }

    [Fact]
    public void TrainingRainStartsAndStopsAndItsSoundFadesOutOverFiveSeconds()
    {
        Play.Level(1);
        Weather.TrainStartRain();
        Engine.Seconds(1);
        Assert.Equal("500033", Play.Text("talkText"));
        Assert.Equal(1000f, PlayerPrefs.GetFloat("level1_RainNextLevel"));
        Assert.True(RainSound.isPlaying);

        // Stopping zeroes level, next level and time, sets the water task flag and drops the
        // next-level key.
        Weather.TrainStopRain();
        Engine.Seconds(2.5f);
        Assert.Equal((0f, 0f, 0f), (Weather.level, Weather.nextLevel, Weather.time));
        Assert.Equal(1, PlayerPrefs.GetInt("level1_TodoWaterCult"));
        Assert.False(PlayerPrefs.HasKey("level1_RainNextLevel"));
        Assert.False(Weather.rainObj.activeSelf);
        // Halfway through the five-second fade the volume is near 0.5, in line with a straight
        // fall from 1.
        Assert.InRange(RainSound.volume, 0.49f, 0.51f);
        Assert.True(RainSound.isPlaying);
        Engine.Seconds(2.5f);
        // At five seconds the volume reaches 0 and the source stops.
        Assert.Equal(0f, RainSound.volume);
        Assert.False(RainSound.isPlaying);
    }

    [Fact]
    public void ReloadingRestoresTheWeatherAndCountsTheQuest()
    {
        Play.Level(1);
        Weather.ReloadSaveData(2f, 500f, 1.5f);

        Assert.Equal((2f, 500f, 1.5f), (Weather.level, Weather.nextLevel, Weather.time));
        // Reloading alone sets quest_Q11 to 1.
        Assert.Equal(1, PlayerPrefs.GetInt("quest_Q11"));
    }

    [Theory]
    [InlineData(new float[] { 2f, 3f }, new float[] { 2f, 3f, 1.5f, 1.75f, 1f })]
    [InlineData(new float[] { 2f, 3f, 4f, 5f, 6f, 7f, 8f }, new float[] { 2f, 3f, 4f, 5f, 6f })]
    public void RainPropertiesCopyNoMoreThanTheShorterArray(float[] given, float[] kept)
    {
        Play.Level(1);
        // Only as many values are copied as the shorter array holds: the stored array has five, so
        // two given leave its last three (1.5, 1.75, 1) as they were, and seven are cut to five.
        Weather.SetRainProperty(given, 3);

        Assert.Equal(kept, Field<float[]>(Weather, "rainPropity"));
    }

    [Theory]
    [InlineData(0.88f, 0, 25f, true)]
    [InlineData(0.88f, 1, -10f, false)]
    [InlineData(0.88f, 2, 0f, false)]
    [InlineData(1.98f, 1, 25f, true)]
    public void EachRainSystemRampsUpInTheFifthOfASecondBeforeItsSecondAndThenTurnsOn(float time, int i, float speed, bool on)
    {
        Play.Level(1);
        // At 0.88 system 0 is on at 25, system 1 is in the fifth of a second before 1 and still
        // climbing at -10, and system 2 has not begun; by 1.98 system 1 is on at 25.
        Weather.ReloadSaveData(1f, 0f, time);
        Engine.Frame();

        Assert.InRange(Weather.rains[i].startSpeed, speed - 0.01f, speed + 0.01f);
        // The rain flowers run at twice their rain system's speed.
        Assert.InRange(Weather.rainFlowers[i].startSpeed, 2f * speed - 0.02f, 2f * speed + 0.02f);
        Assert.Equal(on, Weather.rains[i].gameObject.activeSelf);
        Assert.Equal(on, Weather.rainFlowers[i].gameObject.activeSelf);
    }

    [Theory]
    [InlineData(4f, 0f, 0f, true, true)]
    [InlineData(2f, 0f, 0f, true, false)]
    [InlineData(4f, 0f, 5f, false, false)]
    [InlineData(4f, 0f, 20f, true, false)]
    [InlineData(4f, 0f, 26f, false, false)]
    [InlineData(4f, 4001f, 0f, false, false)]
    public void RainShowsBelowZ26ButNotAt5AndSnowAfterThreeSecondsBelowZ5AndNeitherPastX4000(float time, float x, float z, bool rain, bool snow)
    {
        // Time 2 is under the three seconds snow needs; z 5 hides both while z 20 shows rain only,
        // and x 4001 clears both.
        Weathered(time, x, z);

        Assert.Equal(rain, Weather.rainObj.activeSelf);
        Assert.Equal(snow, Weather.snowObj.activeSelf);
    }

    [Fact]
    public void RainAndSnowBegunAfterACalmStartEmitAgain()
    {
        Play.Level(1);
        ParticleSystem.EmissionModule emission = Weather.snowParticle.emission;
        // Snow emission is set to 3 to check that the restart leaves that rate in place.
        emission.rateOverDistance = 3f;
        Player(0f, 0f);
        // SetSmallRain is clicked in the scene, then 3.5 seconds pass, past the three-second snow
        // start.
        Play.Do("click SetSmallRain");
        Engine.Seconds(3.5f);

        Assert.All(Weather.rains, r => Assert.True(r.gameObject.activeSelf && r.enableEmission && r.emissionRate > 0f));
        Assert.All(Weather.rainFlowers, r => Assert.True(r.enableEmission));
        Assert.True(Weather.snowParticle.gameObject.activeSelf);
        Assert.Equal(3f, Weather.snowParticle.emission.rateOverDistance);
    }

    [Theory]
    [InlineData(19, 6, false, true)]
    [InlineData(18, 0, false, false)]
    [InlineData(19, 7, false, false)]
    [InlineData(19, 0, true, false)]
    public void LeavingTheSnowZonePastZ5StopsTheSnowAndJudgesYouyushuOnce(int day, int youmingDead, bool onJishi, bool judged)
    {
        Weathered(4f);
        // Day 19 with youmingDead 6 off the jishi is judged; day 18, youmingDead 7 or standing on
        // the jishi is not.
        GameManager.instance.dayCount = day;
        Level.youmingDead = youmingDead;
        Damon.instance.isOnJishi = onJishi;
        Player(0f, 0f);
        ParticleSystem.EmissionModule emission = Weather.snowParticle.emission;
        emission.rateOverDistance = 3f;
        // Going from z 0 to z 10 leaves the snow zone; when judged, the achievement key is written
        // and snow emission drops to 0, otherwise it stays at 3.
        Player(0f, 10f);

        Assert.Equal(judged, PlayerPrefs.HasKey("achievement_youyushu"));
        Assert.Equal(judged ? 0f : 3f, Weather.snowParticle.emission.rateOverDistance);
        // With the key deleted, crossing out again must not write it, so the judgement is made
        // once.
        PlayerPrefs.DeleteKey("achievement_youyushu");
        Player(0f, 0f);
        Player(0f, 10f);
        Assert.False(PlayerPrefs.HasKey("achievement_youyushu"));
        // Level.youmingDead is static, so it is put back for later tests.
        Level.youmingDead = 0;
    }

    [Theory]
    [InlineData("鸟叫", 2f, 4f, 0.5f, 0.7f)]
    [InlineData("海浪", 8f, 12f, 0.1f, 0.2f)]
    [InlineData("风声", 5f, 7f, 0.3f, 0.4f)]
    public void EachAmbientSoundDrawsANewVolumeAndWaitWhenItsWaitRunsOut(string name, float minTime, float maxTime, float minVol, float maxVol)
    {
        Play.Level(1);
        EnvSoundEnity sound = Play.Find(name).GetComponent<EnvSoundEnity>();
        AudioSource source = sound.GetComponent<AudioSource>();
        // Each named sound object carries its own wait and volume ranges.
        Assert.Equal((minTime, maxTime, minVol, maxVol), (sound.minTime, sound.maxTime, sound.minVol, sound.maxVol));
        // The first wait already lies in range; the 0.03 below minTime allows for frames run
        // during loading.
        Assert.InRange(Field<float>(sound, "currentTime"), minTime - 0.03f, maxTime);
        float volume = source.volume;
        // Waiting just past the remaining time lets the wait run out, which draws a new volume and
        // a new wait.
        Engine.Seconds(Field<float>(sound, "currentTime") + 0.02f);

        // The new volume and the new wait are both checked against their ranges.
        Assert.NotEqual(volume, source.volume);
        Assert.InRange(source.volume, minVol, maxVol);
        Assert.InRange(Field<float>(sound, "currentTime"), minTime - 0.05f, maxTime);
    }
}
