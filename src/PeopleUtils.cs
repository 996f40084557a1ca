using UnityEngine;

/// <summary>
/// The people's helpers.
/// </summary>
public static class PeopleUtils
{
    /// <summary>
    /// Whether ground lies under the position, within a unit below it.
    /// </summary>
    public static void SetGround(Vector3 position, ref VectorSingleInt hit)
    {
        hit.hitDown = Physics.Raycast(new Ray(position, Vector3.down), out RaycastHit ground, 1f, -1);
    }
}
