using UnityEngine;

/// <summary>
/// The sorting of the story's art.
/// </summary>
public static class sortLayer
{
    /// <summary>
    /// Sorts the thing with Hanli's stove; only its art changes.
    /// </summary>
    public static void setHanliZaodao(GameObject go)
    {
    }
}
