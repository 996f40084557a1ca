using UnityEngine;

/// <summary>
/// A throwing kind of the player; cloth holds its pieces, shown while it is in hand.
/// </summary>
public class ThrowStone : MonoBehaviour
{
    public GameObject[] cloth;

    public void Init()
    {
    }
}
