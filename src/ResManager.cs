using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads the game's scenes by their build index, and its resources by path.
/// </summary>
public static class ResManager
{
    public static T LoadResource<T>(string path) where T : Object
    {
        return Resources.Load<T>(path);
    }

    public static void LoadScene(int index)
    {
        SceneManager.LoadScene(index);
    }
}
