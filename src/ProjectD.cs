/// <summary>
/// A text of the game in the current language, by its key (the key itself when it has none).
/// </summary>
public static class ProjectD
{
    public static string Get(string key)
    {
        return LanguageManager.GetName(key);
    }
}
