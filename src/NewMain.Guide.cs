using System.Collections.Generic;

/// <summary>
/// The HUD's folders of UI prefabs in each language, and its guide hints.
/// </summary>
public partial class NewMain
{
    /// <summary>
    /// The folder of each language, by ProjectData.languageType.
    /// </summary>
    public List<string> lvList;

    public void HideGuide(string guide)
    {
        GuideManager.instance.CloseGuide(guide);
    }
}
