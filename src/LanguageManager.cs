using Events.Data;

/// <summary>
/// Texts by name, from LangData, and the image id of the language (the column of LangData).
/// </summary>
public class LanguageManager
{
    public static LanguageManager instance = new LanguageManager();

    public int GetImageId()
    {
        return LangData.instance.langNum;
    }

    public static string GetName(string key)
    {
        return LangData.instance.GetStringByKey(key);
    }
}
