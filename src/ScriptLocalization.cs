/// <summary>
/// The texts by key (LangData's).
/// </summary>
public static class ScriptLocalization
{
    public static string Get(string key)
    {
        return Events.Data.LangData.instance.GetStringByKey(key);
    }
}
