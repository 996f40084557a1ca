/// <summary>
/// A handler of a task event: the task's new count and the task.
/// </summary>
public delegate void MyDelegate(int count, TaskParam param);
