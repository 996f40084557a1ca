using UnityEngine;

/// <summary>
/// The things of the player's camp, by their cell.
/// </summary>
public class YingdiManager
{
    public static YingdiManager instance = new YingdiManager();

    public void ReMoveAllByIndex(Vector3 indexPosition)
    {
    }
}
