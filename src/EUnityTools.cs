using UnityEngine;

/// <summary>
/// Small tools of the animals' scripts: rolls, time counted in sixtieths of a second, eat type
/// names and the side one point lies on from another.
/// </summary>
public static class EUnityTools
{
    /// <summary>
    /// A whole number from min up to max, max left out.
    /// </summary>
    public static int GetRandomInt(int min, int max)
    {
        return Random.Range(min, max);
    }

    /// <summary>
    /// t units of a sixtieth of a second for this frame: t·60·deltaTime.
    /// </summary>
    public static float At60UnitOfTime(float t)
    {
        return t * 60f * Time.deltaTime;
    }

    /// <summary>
    /// The name of the frogs of an eat type, as a home and its frogs carry it.
    /// </summary>
    public static string ParseName(int eatType)
    {
        return "Frog" + eatType;
    }

    /// <summary>
    /// 1 when to lies on the right of from (or level with it), else -1.
    /// </summary>
    public static float SignX(this Vector3 from, Vector3 to)
    {
        return to.x >= from.x ? 1f : -1f;
    }
}
