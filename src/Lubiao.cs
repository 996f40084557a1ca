using UnityEngine;

/// <summary>
/// A signpost in an area.
/// </summary>
public class Lubiao : MonoBehaviour
{
    public int lubiaoId;
}
