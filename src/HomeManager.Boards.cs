using UnityEngine;

public partial class HomeManager
{
    /// <summary>
    /// The title of the language in use: the English one, or the Chinese one with its simplified
    /// (danJt) or traditional (danFt) mark.
    /// </summary>
    public void English()
    {
        int language = DataManager.readyData.language;
        englishTitle.SetActive(language == 2);
        chineseTitle.SetActive(language != 2);
        danJt.SetActive(language == 0);
        danFt.SetActive(language == 1);
    }

    /// <summary>
    /// A board beside the main ones: 1 the new version's; 2, when no update is known, the notice
    /// that the game is safe to play.
    /// </summary>
    public void OpenOtherBoard(int type)
    {
        newVersionObj.SetActive(type == 1);
        gameGameItisObj.SetActive(type == 2);
    }
}
