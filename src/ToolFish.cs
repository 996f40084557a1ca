using UnityEngine;

/// <summary>
/// The fishing tool in the player's hand.
/// </summary>
public class ToolFish : MonoBehaviour
{
    public void Show()
    {
        base.gameObject.SetActive(true);
    }

    public void Hide()
    {
        base.gameObject.SetActive(false);
    }
}
