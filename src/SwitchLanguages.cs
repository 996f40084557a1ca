using Events.Data;

/// <summary>
/// Loads the texts of the language chosen.
/// </summary>
public class SwitchLanguages
{
    public static SwitchLanguages instance = new SwitchLanguages();

    public static void LoadData()
    {
    }

    public void LoadLang()
    {
        LangData.instance.langNum = DataManager.readyData.language;
    }
}
