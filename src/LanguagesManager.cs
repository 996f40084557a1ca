/// <summary>
/// Texts by key in the current language (LanguageManager's).
/// </summary>
public class LanguagesManager
{
    public static LanguagesManager Instance = new LanguagesManager();

    public string GetValueByKey(string key)
    {
        return LanguageManager.GetName(key);
    }
}
