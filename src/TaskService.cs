/// <summary>
/// Progress of the tasks by name: each is a quest step (QuestManager).
/// </summary>
public class TaskService
{
    public static TaskService instance = new TaskService();

    public void Task(string name, bool once)
    {
        QuestManager.AddTaskProcess(name);
    }
}
