using UnityEngine;

/// <summary>
/// The select mask of a chest that an ad opens: its gift, its border and the time counted.
/// </summary>
public class SelectBaoxiang : MonoBehaviour
{
    public GameObject mask;

    public GameObject gift;

    public GameObject borderObj;

    public float countTime;

    public void InvokeCancel()
    {
        this.mask.SetActive(false);
    }
}
