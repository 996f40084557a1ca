/// <summary>
/// The player's states that hold the companion: an animation event under way, hanging up, running
/// on its own, a shield in use; and the player (ED).
/// </summary>
public class piaofu
{
    public static piaofu Instance = new piaofu();

    public bool animEventActive;

    public bool hangingUp;

    public bool autoRun;

    public bool haveShildInteract;

    public PeoplePlayer edPlayer => PeoplePlayer.instance;
}
