using UnityEngine;

/// <summary>
/// The opener of a box the player stands by.
/// </summary>
public class BoxOpen
{
    public void Show(Wuping boxType, Transform box)
    {
    }

    public void Close()
    {
    }
}
