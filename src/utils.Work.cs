using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Helpers for the story's timing and depth.
/// </summary>
public static partial class utils
{
    /// <summary>
    /// A coroutine that runs the work after time seconds.
    /// </summary>
    public static IEnumerator DelayWork(float time, Action work)
    {
        yield return new WaitForSeconds(time);
        work();
    }

    /// <summary>
    /// The depth of a point of the map: the ground of every map type is at depth 0.
    /// </summary>
    public static double GetZ(MapType1 type, float x, float y)
    {
        return 0.0;
    }
}
