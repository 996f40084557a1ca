/// <summary>
/// Tuke's lines, by their key.
/// </summary>
public static class TukeTalker
{
    public static void StartTalk(string key)
    {
        TestToast.Show(Events.Data.LangData.instance.GetStringByKey(key), 3f);
    }
}
