using UnityEngine;

/// <summary>
/// The trail that the emu leaves, hidden while it is in water.
/// </summary>
public class breakInTowelTrail : MonoBehaviour
{
    public void Hided(bool hide)
    {
        base.gameObject.SetActive(!hide);
    }
}
