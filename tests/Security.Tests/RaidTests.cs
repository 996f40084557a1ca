/*
 * Checks the animal-raid chooser in a level's detail on the home menu. Detail opens the home
 * screen, sets the "buyPeopleModeText" purchase flag only when asked, and opens that level's
 * detail. Tests drive AnimalAttackChose by clicks or by calling its handlers, then read the log,
 * gold, PlayerPrefs and the loaded scene.
 */
using UnityEngine;
using Xunit;

public class RaidTests
{
    /// <summary>
    /// The chooser in the open detail, found afresh on each use.
    /// </summary>
    private static AnimalAttackChose Chose => Object.FindObjectOfType<AnimalAttackChose>();

    /// <summary>The home menu with the level's detail open; bought sets the people mode's purchase.</summary>
    private static void Detail(int level, bool bought)
    {
        // When bought is false no callback is passed, so the purchase flag is not set.
        Play.Home(saved: bought ? () => PlayerPrefs.SetInt("buyPeopleModeText", 1) : null);
        Play.Do("click level" + level + "Btn");
    }

    [Theory]
    [InlineData("ShowClickOut")]
    [InlineData("ShowSureBoard")]
    [InlineData("ChoseSure")]
    public void WithoutThePurchaseEachHandlerOnlyShowsThePurchaseAlert(string handler)
    {
        Detail(1, false);
        int gold = DBManager.instance.goldNum;
        // SendMessage calls the named method by reflection, so each handler runs the same way as
        // from its button.
        Chose.SendMessage(handler);
        Engine.Frames(2);
        Assert.Contains("activityAlert: People mode needed", Play.Screen());
        Assert.False(Play.Find("clickOut").activeSelf || Play.Find("willSureBoard").activeSelf);
        // Scene 2 is the home menu; without the purchase no level is entered and gold is
        // unchanged.
        Assert.Equal(2, Play.Scene);
        Assert.Equal(gold, DBManager.instance.goldNum);
        Play.Do("click alertNoBtn");
        Engine.Frame();
        Assert.DoesNotContain("activityAlert", Play.Screen());
    }

    /// <summary>
    /// Level 3 with raid level 2: confirming adds 4 gold to both DBManager and PlayerPrefs, and
    /// three frames later scene 1 runs level 3 with raid level 2.
    /// </summary>
    [Fact]
    public void WithThePurchaseTheChosenRaidLevelAddsGoldAndEntersTheLevelWhoseManagerReportsIt()
    {
        Detail(3, true);
        Assert.Contains("【LEVEL】", Play.Output(() => Play.Do("click attackBtn")));
        Play.Do("click attackLevel2Btn");
        Play.Do("click choseText");
        Assert.True(Play.Find("willSureBoard").activeSelf);
        int gold = DBManager.instance.goldNum;
        string sure = Play.Output(() => Play.Do("click sureBtn"));
        Assert.Contains("【ANIMAL】  " + DataManager.readyData.userId + "  【COUNT】  2", sure);
        Assert.Equal(gold + 4, DBManager.instance.goldNum);
        Assert.Equal(gold + 4, PlayerPrefs.GetInt("gold"));
        string entered = Play.Output(() => Engine.Frames(3));
        Assert.Equal(1, Play.Scene);
        Assert.Equal(3, GameData.gameLevel);
        Assert.Contains("Animal raid at level 2", entered);
        Assert.Equal(2, AnimalAttackManager.instance.GetAnimalAttackLevel());
        // Loading scene 1 again resets the raid level to 0.
        Play.Load(1);
        Assert.Equal(0, AnimalAttackManager.instance.GetAnimalAttackLevel());
    }

    /// <summary>
    /// The expected logs are compared as exact text, so the single spaces of raid level 0 and the
    /// double spaces of the others both matter.
    /// </summary>
    [Theory]
    [InlineData(1, 0, "【LEVEL】  {0}  【COUNT】  0", "【ANIMAL】 {0} 【COUNT】 0")]
    [InlineData(2, 1, "【LEVEL】  {0}  【COUNT】  2", "【ANIMAL】  {0}  【COUNT】  1")]
    [InlineData(3, 3, "【LEVEL】  {0}  【COUNT】  0", "【ANIMAL】  {0}  【COUNT】  3")]
    public void EachRaidLevelIsLogged(int level, int raid, string levelLog, string animalLog)
    {
        Detail(level, true);
        string id = DataManager.readyData.userId;
        Assert.Contains(string.Format(levelLog, id), Play.Output(() => Chose.ShowClickOut()));
        Chose.ChoseAttackLevel(raid);
        Assert.Contains(string.Format(animalLog, id), Play.Output(() => Chose.ChoseSure()));
    }
}
