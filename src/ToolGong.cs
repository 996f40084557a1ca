using UnityEngine;

/// <summary>
/// The bow in the player's hand.
/// </summary>
public class ToolGong : MonoBehaviour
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
