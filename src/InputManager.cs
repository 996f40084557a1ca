using UnityEngine;

/// <summary>
/// Whether the player's touches move the player and the camera; the thing the player is looking at.
/// </summary>
public class InputManager
{
    private static InputManager instance = new InputManager();

    public bool canMove = true;

    public bool canTouch = true;

    public Transform otherInfoTransform;

    public static InputManager GetInstance()
    {
        return instance;
    }

    public void SetCurrentInputState(bool canMove, bool canTouch)
    {
        this.canMove = canMove;
        this.canTouch = canTouch;
    }
}
