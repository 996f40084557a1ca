using UnityEngine;

/// <summary>
/// The colour of an item's class in lists.
/// </summary>
public static partial class FanTools
{
    public static Color GetColorById(int classId)
    {
        return Color.white;
    }
}
