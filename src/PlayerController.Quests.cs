/// <summary>
/// The player's skill move and the way the story turns the player (Free follows the joystick).
/// </summary>
public partial class PlayerController
{
    public PlayerSkillMove playerSkillMove;

    public Direction changeDirection;

    public void SetChangeDirection(Direction direction)
    {
        this.changeDirection = direction;
    }
}
