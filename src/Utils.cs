using System.Collections.Generic;
using Events.Data;

public static class Utils
{
    /// <summary>
    /// The whole number under key in a config entry, or the default when it has none.
    /// </summary>
    public static long GetDRInt(string key, Dictionary<string, string> entry, long defaultValue)
    {
        string value;
        long result;
        return entry.TryGetValue(key, out value) && long.TryParse(value, out result) ? result : defaultValue;
    }

    public static string GetStringByKey(string key)
    {
        return LangData.instance.GetStringByKey(key);
    }

    /// <summary>
    /// The text of the key in the current language, or the fallback when it has none.
    /// </summary>
    public static string GetStringByKey(string key, string fallback)
    {
        string text = GetStringByKey(key);
        return text == key ? fallback : text;
    }
}
