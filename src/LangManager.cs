using Events.Data;

/// <summary>
/// Texts by key in the current language, from LangData.
/// </summary>
public static class LangManager
{
    public static string GetNowLangText(string key)
    {
        return LangData.instance.GetStringByKey(key);
    }
}
