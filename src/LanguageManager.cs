using Events.Data;

/// <summary>
/// Texts by name, from LangData.
/// </summary>
public static class LanguageManager
{
    public static string GetName(string key)
    {
        return LangData.instance.GetStringByKey(key);
    }
}
