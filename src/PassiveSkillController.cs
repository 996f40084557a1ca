/// <summary>
/// The player's skills that act without a press: what the statues gave.
/// </summary>
public class PassiveSkillController
{
    public float shidiaoAdd;

    public void HykbShidiaoAdd(float add)
    {
        this.shidiaoAdd += add;
    }
}
