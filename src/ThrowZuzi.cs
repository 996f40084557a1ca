using UnityEngine;

/// <summary>
/// The zuzi throw of the player, high or normal; cloth holds its pieces, shown while it is in
/// hand.
/// </summary>
public class ThrowZuzi : MonoBehaviour
{
    public GameObject[] cloth;

    public ZuziType throwType;

    public void Init()
    {
    }
}
