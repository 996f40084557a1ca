/// <summary>
/// Shakes the screen.
/// </summary>
public class ShakeBoard
{
    private static ShakeBoard instance = new ShakeBoard();

    public static ShakeBoard GetInstance()
    {
        return instance;
    }

    public void PlayShake()
    {
    }
}
