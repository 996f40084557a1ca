/*
 * Builds the HUD's task board. A TaskManager under the canvas gets its two icons, a small board of
 * TaskSmallItem entries and a big board of TaskBigItem entries with their texts. Each button is
 * wired to one of the manager's show or hide methods, and the TaskControlManager is added to the
 * managers object.
 */
using UnityEngine;
using UnityEngine.UI;

public static partial class LevelScene
{
    /// <summary>
    /// The task board on the HUD: the task icon opens the small board of five timed tasks (the open
    /// icon closes it), whose bigTaskBtn opens the board of up to three big tasks over a dim back,
    /// closed by closeBigTaskBtn.
    /// </summary>
    private static void BuildTasks(GameObject managers, Transform canvas)
    {
        managers.AddComponent<TaskControlManager>();
        TaskManager tasks = GameScenes.Make<RectTransform>("tasks", canvas).gameObject.AddComponent<TaskManager>();
        Transform t = tasks.transform;
        // The task icon starts shown and the open icon starts hidden, so only one of the two is
        // visible at first.
        tasks.taskIconObj = Button("taskIcon", t, tasks.ShowSmallTaskBoard, true);
        tasks.taskOpenIconObj = Button("taskOpenIcon", t, tasks.HideTaskAutoOpenTaskBoard, false);
        tasks.taskSmallBoard = GameScenes.Make<Image>("taskSmallBoard", t, false).gameObject;
        tasks.smallItems = new TaskSmallItem[5];
        // The loop runs to the array's length, so changing the 5 above changes how many small
        // items are made and named.
        for (int i = 0; i < tasks.smallItems.Length; i++)
        {
            TaskSmallItem item = GameScenes.Make<Image>("smallTask" + i, tasks.taskSmallBoard.transform).gameObject.AddComponent<TaskSmallItem>();
            item.numText = GameScenes.Make<Text>("numText", item.transform);
            tasks.smallItems[i] = item;
        }
        Button("bigTaskBtn", tasks.taskSmallBoard.transform, tasks.ShowTaskBig, true);

        // The dim back and the big board both start hidden, until bigTaskBtn calls ShowTaskBig.
        tasks.mengbanBoard = GameScenes.Make<Image>("taskMengban", t, false).gameObject;
        tasks.bigBorad = GameScenes.Make<RectTransform>("bigTaskBoard", t, false).gameObject;
        tasks.bigBackRect = GameScenes.Make<Image>("bigTaskBack", tasks.bigBorad.transform).rectTransform;
        tasks.bigBackRect.sizeDelta = new Vector2(800f, 400.65f);
        tasks.bigItems = new TaskBigItem[3];
        for (int i = 0; i < tasks.bigItems.Length; i++)
        {
            TaskBigItem item = GameScenes.Make<Image>("bigTask" + i, tasks.bigBorad.transform).gameObject.AddComponent<TaskBigItem>();
            item.introText = GameScenes.Make<Text>("introText", item.transform);
            item.numText = GameScenes.Make<Text>("numText", item.transform);
            item.leftTimeTask = GameScenes.Make<Text>("leftTimeTask", item.transform);
            // Of the four texts, only waitSaveText starts hidden.
            item.waitSaveText = GameScenes.Make<Text>("waitSaveText", item.transform, false);
            tasks.bigItems[i] = item;
        }
        Button("closeBigTaskBtn", tasks.bigBorad.transform, tasks.HideTaskBig, true);
        // Fill runs last, after every field above has been assigned.
        Placeholder.Fill(tasks);
    }
}
