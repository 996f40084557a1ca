/// <summary>
/// The hidden entities' events, reported to the game's server.
/// </summary>
public class NetMgrExtend
{
    public void SendHideTaskEvent(PBHideEntity.Builder builder)
    {
        ClientMgr.Instance.Post("hide_task_event", "entityType", builder.entityType, "actionType", builder.actionType.ToString());
    }
}
