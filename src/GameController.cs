using UnityEngine;

/// <summary>
/// Holds the level's sounds and its states: paused, in a chat or a dialogue, a boss or dungeon
/// level, the companion played; the level of madness and whether it changed.
/// </summary>
public class GameController : MonoBehaviour
{
    public static GameController gameController;

    public static GameController instance => gameController;

    public AudioClip[] audios;

    public bool isPause;

    public bool isChat;

    public bool isDialogue;

    public bool isBoss;

    public bool isDungeon;

    public bool isLaola => StoryPlayer.instance.isLaolaPlayer;

    public int madLevel;

    public bool changeMadLevel;

    private void Awake()
    {
        gameController = this;
    }
}
