using UnityEngine;

/// <summary>
/// The bow's arrow throw of the player; cloth holds its pieces, shown while it is in hand, and
/// arrowPointer the aim's pointer.
/// </summary>
public class ThrowArrow : MonoBehaviour
{
    public GameObject[] cloth;

    public GameObject arrowPointer;

    public void Init()
    {
    }
}
