using UnityEngine;

/// <summary>
/// The player's standing after a story's step.
/// </summary>
public partial class EventManage
{
    public void ShenfenUpdate(int a, int b, int c, int d)
    {
        Debug.Log("shenfen update " + a + " " + b + " " + c + " " + d);
    }
}
