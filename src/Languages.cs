using UnityEngine;

/// <summary>
/// A language context for texts made at run time; none is set in this game.
/// </summary>
public class Languages
{
    public static Languages Ctx;

    public void FixTextComponentOnEnable(GameObject obj)
    {
    }
}
