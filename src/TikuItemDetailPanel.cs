using UnityEngine;

/// <summary>
/// The detail panel of an item, shown inside its own box.
/// </summary>
public class TikuItemDetailPanel : MonoBehaviour
{
    public void HideParent()
    {
        base.transform.parent.gameObject.SetActive(false);
    }
}
