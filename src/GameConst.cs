using UnityEngine;

/// <summary>
/// The bounds that the animals walk in (x across, y up) and the depth that sorts a thing at a
/// place against the player: on this island, whose ground is x and z, its own z.
/// </summary>
public static class GameConst
{
    public const float PlayerFarMinX = -1000f;

    public const float PlayerFarMaxX = 1000f;

    public const float PlayerFarMinY = -1000f;

    public const float PlayerFarMaxY = 1000f;

    public const float WetlandPlayerFarMinX = PlayerFarMinX;

    public const float WetlandPlayerFarMaxX = PlayerFarMaxX;

    public const float WetlandPlayerFarMinY = PlayerFarMinY;

    public const float WetlandPlayerFarMaxY = PlayerFarMaxY;

    public static float GetPlayerZPos(Vector3 pos)
    {
        return pos.z;
    }
}
