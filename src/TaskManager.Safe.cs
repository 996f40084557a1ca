using System.Linq;

/// <summary>
/// Counting toward the tasks: an action of a type on a thing counts for each unfinished task, big
/// or timed, of that type and thing, up to its target; the new count goes out as NEW_TASK_GET.
/// </summary>
public partial class TaskManager
{
    private void taskSafe(int typeId, int thingId, int num, int neeBaozhu, bool isPerSonX, bool isEachX)
    {
        var smalls = this.smallItems.Select(i => i.smallParam).Where(p => p != null);
        foreach (TaskParam param in TaskControlManager.instance.currentTasksDic.Values.Concat(smalls).ToArray())
        {
            if (param.BaseInfo["Type"] == typeId.ToString() && param.BaseInfo["Thing"] == thingId.ToString() && param.schedule[0] < param.schedule[1])
            {
                EventManager.instance.SendEvent(EnumEventType.NEW_TASK_GET, System.Math.Min(param.schedule[0] + num, param.schedule[1]), param);
            }
        }
    }
}
