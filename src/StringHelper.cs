/// <summary>
/// The story's text helpers.
/// </summary>
public static class StringHelper
{
    /// <summary>
    /// The text with the player's name in place of the scripts' stand-in name "小平".
    /// </summary>
    public static string ReplaceData(string text, string name)
    {
        return text.Replace("小平", name);
    }
}
