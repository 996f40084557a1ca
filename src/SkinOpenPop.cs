using System;
using UnityEngine;

/// <summary>
/// A panel that closes with its skin's animation (art, not played here): one in UIManager's
/// popList leaves it, then onClosed runs.
/// </summary>
public class SkinOpenPop : MonoBehaviour
{
    public void Close(Action onClosed = null)
    {
        if (UIManager.instance.popList.Contains(base.gameObject))
        {
            UIManager.instance.ClosePop(base.gameObject, true);
        }
        if (onClosed != null)
        {
            onClosed();
        }
    }
}
