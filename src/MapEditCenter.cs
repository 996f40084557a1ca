using UnityEngine;

/// <summary>
/// The map editor's colours.
/// </summary>
public class MapEditCenter
{
    public static MapEditCenter instance = new MapEditCenter();

    public Color canPlaceColor = new Color(0.5f, 1f, 0.5f, 1f);
}
