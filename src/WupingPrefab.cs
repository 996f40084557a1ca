using UnityEngine;

/// <summary>
/// The item a gathered thing gives; it may break.
/// </summary>
public class WupingPrefab : MonoBehaviour
{
    public bool broken;

    /// <summary>
    /// Breaks with the chance p.
    /// </summary>
    public void brokenProbability(float p)
    {
        if (Random.Range(0f, 1f) < p)
        {
            this.broken = true;
        }
    }
}
