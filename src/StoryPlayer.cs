using UnityEngine;

/// <summary>
/// Who is played in a family level: ED (the player's own character, by default), the companion
/// Laola or her child Ran; ED's name in the companion's lines, and the companion once she is there.
/// </summary>
public class StoryPlayer : MonoBehaviour
{
    public static StoryPlayer instance;

    public string edName = "ED";

    public bool isLaolaPlayer;

    public bool isRanPlayer;

    /// <summary>
    /// Whether ED has given the companion fire wood, and whether she is away from the last fire.
    /// </summary>
    public bool haveGiveLaolaFire;

    public bool here;

    /// <summary>
    /// ED outside and at home.
    /// </summary>
    public GameObject edOuter;

    public GameObject edHome;

    public LaolaPlayer laola;

    private void Awake()
    {
        instance = this;
    }

    public void SetLaola(LaolaPlayer laola)
    {
        this.laola = laola;
    }
}
