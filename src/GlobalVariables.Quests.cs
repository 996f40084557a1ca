using System.Collections.Generic;

/// <summary>
/// The player's quests: the archive of quest steps by quest id (kept in PlayerPrefs), the home's
/// story buttons, the kinds of dialog, and the statuses that hold the player (each held or not):
/// while ForceInputStop is held the player does not walk.
/// </summary>
public partial class GlobalVariables
{
    public enum dialogBelongType
    {
        JuQing,
        TaskGoout,
        Archive
    }

    public Dictionary<int, ArchiveTask> arcTaskDict = ArchiveTask.Load();

    public Dictionary<int, HomeJuqingBtn> homeBtnDict = new Dictionary<int, HomeJuqingBtn>();

    private HashSet<PlayerStatus> playerStatus = new HashSet<PlayerStatus>();

    public void AddPlayerStatus(PlayerStatus status)
    {
        this.playerStatus.Add(status);
        this.playerGameObject.GetComponent<PeoplePlayer>().canMove = !this.playerStatus.Contains(PlayerStatus.ForceInputStop);
    }

    public void RemovePlayerStatus(PlayerStatus status)
    {
        this.playerStatus.Remove(status);
        this.playerGameObject.GetComponent<PeoplePlayer>().canMove = !this.playerStatus.Contains(PlayerStatus.ForceInputStop);
    }
}
