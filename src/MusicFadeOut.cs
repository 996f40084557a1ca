using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Leaves the level for another scene (the music's fade is sound art, not played here).
/// </summary>
public class MusicFadeOut : MonoBehaviour
{
    public static MusicFadeOut instance;

    private void Awake()
    {
        instance = this;
    }

    public void BackToMenuScene(string scene)
    {
        SceneManager.LoadScene(scene);
    }

    /// <summary>
    /// Back to the home menu.
    /// </summary>
    public void BackDesk()
    {
        this.BackToMenuScene(SceneMap.instance.menuScene);
    }

    /// <summary>
    /// Starts the level over.
    /// </summary>
    public void ReloadScene()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }
}
