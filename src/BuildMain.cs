using UnityEngine;

/// <summary>
/// The HUD's panel of the thing the player stands by: its rows (the first row's second child is
/// the chest's open prompt).
/// </summary>
public class BuildMain : MonoBehaviour
{
    public GameObject panelContent;

    private void Awake()
    {
        GameUI.instance.buildMain = this;
    }

    public void ButtonController(bool show, int type)
    {
    }
}
