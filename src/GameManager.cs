using UnityEngine;

/// <summary>
/// The level being played: its day, the player's object door1 and who plays.
/// </summary>
public class GameManager : MonoBehaviour
{
    public static GameManager instance;

    public int dayCount = 1;

    /// <summary>
    /// The day on which this play of the level began.
    /// </summary>
    public int dayCountStartGame;

    public GameObject door1;

    public string uid;

    public SceneType sceneName;

    public string playerTag = Tags.Player;

    public bool enterNewBoss;

    /// <summary>
    /// The player's place kind: 1 where the player may store things.
    /// </summary>
    public int pindex;

    private void Awake()
    {
        instance = this;
        dayCountStartGame = dayCount;
    }

    /// <summary>
    /// The game is on once the opening curtain has ended.
    /// </summary>
    public bool IsInGame()
    {
        return UIManagerDown2.instance.changeAllEnd;
    }
}
