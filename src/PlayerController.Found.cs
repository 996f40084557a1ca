/// <summary>
/// The player's finding of things and the skills that act without a press.
/// </summary>
public partial class PlayerController
{
    public bool isAutoFinding;

    public PassiveSkillController passiveSkillController = new PassiveSkillController();
}
