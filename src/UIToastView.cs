/// <summary>
/// A toast of the views.
/// </summary>
public static class UIToastView
{
    public static void ShowToast(string msg)
    {
        TestToast.Show(msg, 3f);
    }
}
