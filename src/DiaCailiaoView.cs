using UnityEngine;

/// <summary>
/// A view of the materials: it counts the gains and costs that have flown into it.
/// </summary>
public class DiaCailiaoView : MonoBehaviour
{
    public int flyCount;

    public void finishFly()
    {
        this.flyCount++;
    }
}
