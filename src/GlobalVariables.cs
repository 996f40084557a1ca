using UnityEngine;

/// <summary>
/// What the handbook panels share: the player's role, the task controller and the catch tab
/// colours.
/// </summary>
public class GlobalVariables : MonoBehaviour
{
    public static GlobalVariables instance;

    public RoleController myRole;

    public TaskManager taskController;

    public Color catchOpenColor = Color.white;

    public Color catchCloseColor = new Color(0.5f, 0.5f, 0.5f, 1f);

    private void Awake()
    {
        instance = this;
    }
}
