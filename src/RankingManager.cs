/// <summary>
/// The home's ranking once the language has switched: the open panel's texts again.
/// </summary>
public class RankingManager
{
    public static RankingManager instance = new RankingManager();

    public void OnNowLangeSwitchEnd()
    {
        SelectManager.instance.ResetLanguageText();
    }
}
