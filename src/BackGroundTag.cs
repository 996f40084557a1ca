using UnityEngine;

/// <summary>
/// The tag of the thing a minimap icon stands for.
/// </summary>
public class BackGroundTag : MonoBehaviour
{
    public new string tag;
}
