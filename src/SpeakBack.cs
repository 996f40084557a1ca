/// <summary>
/// The words over the player: a text by its key.
/// </summary>
public class SpeakBack
{
    public void GoOn(string key)
    {
        GameUI.instance.ShowSpeakSelfFor(key, 2f);
    }
}
