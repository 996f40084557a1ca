using UnityEngine;

/// <summary>
/// A thing of the player's home: its place, width and snow.
/// </summary>
public partial class HomeItem : MonoBehaviour
{
    public bool isSnow;

    public int xLength = 1;

    public HomePlace placeParams;

    public HomePlace GetPlaceParams()
    {
        return this.placeParams;
    }
}
