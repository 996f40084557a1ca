using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The joystick's tool icon, and the touch point (mouse) that follows the finger on the screen.
/// </summary>
public class JoyStickCtrl : MonoBehaviour
{
    public static JoyStickCtrl instance;

    public Image toolIcon;

    public ToolIconType toolIconType;

    public Transform mouse;

    private void Awake()
    {
        instance = this;
    }

    private void Update()
    {
        this.mouse.position = Input.mousePosition;
    }

    public void ResetToolIcon(ToolIconType type)
    {
        this.toolIconType = type;
        this.toolIcon.sprite = Resources.Load<Sprite>("ToolIcon/" + type);
    }
}
