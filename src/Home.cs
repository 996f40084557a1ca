/// <summary>
/// The home's texts of the hundred and the nine homes; the home menu has no such homes.
/// </summary>
public class Home
{
    public static Home instance = new Home();

    public void InitMyOneHundredHomeText()
    {
    }

    public void InitMyNineHomeText()
    {
    }
}
