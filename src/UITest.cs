/// <summary>
/// The chosen home thing.
/// </summary>
public class UITest
{
    public static UITest instance = new UITest();

    public void unSelectItem()
    {
    }
}
