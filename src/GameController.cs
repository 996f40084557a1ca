using UnityEngine;

/// <summary>
/// Holds the level's sounds.
/// </summary>
public class GameController : MonoBehaviour
{
    public static GameController gameController;

    public AudioClip[] audios;

    private void Awake()
    {
        gameController = this;
    }
}
