using UnityEngine;

/// <summary>
/// The zuzi tool in the player's hand.
/// </summary>
public class ToolZuzi : MonoBehaviour
{
    public void Hide()
    {
        base.gameObject.SetActive(false);
    }
}
