/// <summary>
/// Where the player faces: Free follows the joystick.
/// </summary>
public enum Direction
{
    Free,
    Left,
    Right
}
