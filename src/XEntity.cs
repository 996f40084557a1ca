using UnityEngine;

/// <summary>
/// An entity of the story's world: its uid, whether it is the player, the body it moves (its own
/// unless set), its kit, its walking and its look. Each command of a hint may be used once.
/// </summary>
public class XEntity : MonoBehaviour
{
    public long uid;

    public bool isPlayer;

    public Transform body;

    public XKsMgr ksmgr = new XKsMgr();

    public XDirectionalCtrl directionalCtrl;

    public XEntityPresentation presentation = new XEntityPresentation();

    protected void Awake()
    {
        if (this.body == null)
        {
            this.body = base.transform;
        }
        this.directionalCtrl = ComponentTools.GetOrAddComponent<XDirectionalCtrl>(base.gameObject);
        this.directionalCtrl.body = this.body;
    }

    public bool CanUserCommand(string command)
    {
        return !Singleton<CommandMgr>.Instance.HasExecuted(command, this.uid);
    }
}
