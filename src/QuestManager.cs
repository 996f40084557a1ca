using UnityEngine;

/// <summary>
/// The progress of each quest: the steps done so far, kept in PlayerPrefs under the quest's id.
/// </summary>
public static class QuestManager
{
    public static void AddTaskProcess(string id)
    {
        PlayerPrefs.SetInt("quest_" + id, PlayerPrefs.GetInt("quest_" + id, 0) + 1);
    }
}
