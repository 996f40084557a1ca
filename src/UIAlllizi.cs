/// <summary>
/// The window of a home thing's details.
/// </summary>
public class UIAlllizi
{
    public static UIAlllizi instance = new UIAlllizi();

    public void hideWindow()
    {
    }
}
