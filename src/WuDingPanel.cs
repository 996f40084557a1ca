using UnityEngine;

/// <summary>
/// A popup panel that sizes up and down; the found-things tip opens once it has sized down.
/// </summary>
public class WuDingPanel : MonoBehaviour
{
    public enum State
    {
        SIZEUP,
        SIZEDOWN
    }

    public PanelType panelType = PanelType.WUDINGPANEL;

    public State state;
}
