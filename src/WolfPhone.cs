using UnityEngine;

/// <summary>
/// The phone that a wolf left, hidden once the emu is on it.
/// </summary>
public class WolfPhone : MonoBehaviour
{
    public void PhoneHided()
    {
        base.gameObject.SetActive(false);
    }
}
