/// <summary>
/// The level's HUD as the things of the world reach it: the build panel, the box opener, the
/// words over the player and the state of the HUD.
/// </summary>
public class GameUI
{
    public static GameUI instance = Singleton<GameUI>.instance;

    public UIState uiState = UIState.UIMain;

    public BuildMain buildMain;

    public BoxOpen boxOpen = new BoxOpen();

    public SpeakBack speakBack = new SpeakBack();

    /// <summary>
    /// The player says the text of key for time.
    /// </summary>
    public void ShowSpeakSelfFor(string key, float time)
    {
        TestToast.Show(Events.Data.LangData.instance.GetStringByKey(key), time);
    }

    public void UpdateMarbleNum(int num, int fullNum, int maxNum)
    {
    }

    public void ShowMarbleNum(bool show)
    {
    }
}
