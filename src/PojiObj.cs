using UnityEngine;

/// <summary>
/// An object of the home kept in PojiObjCache by its id.
/// </summary>
public class PojiObj : MonoBehaviour
{
    public int id;

    /// <summary>
    /// Back to its normal state: shown.
    /// </summary>
    public void NormalInit()
    {
        gameObject.SetActive(true);
    }
}
