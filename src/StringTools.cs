/// <summary>
/// Helpers for the texts of the dialogs.
/// </summary>
public static class StringTools
{
    /// <summary>
    /// The text as a dialog shows it.
    /// </summary>
    public static string ChangeToString_1(this string text)
    {
        return text;
    }
}
