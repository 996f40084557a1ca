using Events.Data;

/// <summary>
/// The game's texts by key, from LangData, in the current language.
/// </summary>
public class Localization
{
    public static Localization instance = new Localization();

    public string GetChinese(string key)
    {
        return LangData.instance.GetStringByKey(key);
    }
}
