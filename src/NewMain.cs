using UnityEngine;

/// <summary>
/// The level's HUD root: its canvas, and the controls that follow the touch.
/// </summary>
public partial class NewMain : MonoBehaviour
{
    public static NewMain instance;

    public GameObject canvF;

    public JoyStickCtrl ControllMgr;

    private void Awake()
    {
        instance = this;
    }
}
