using UnityEngine.SceneManagement;

/// <summary>
/// Loads the game's scenes by their build index.
/// </summary>
public static class ResManager
{
    public static void LoadScene(int index)
    {
        SceneManager.LoadScene(index);
    }
}
