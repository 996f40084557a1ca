using System;

/// <summary>
/// The player's archive of quest steps (GlobalVariables' arcTaskDict).
/// </summary>
public class DataLoader
{
    public static DataLoader Instance = new DataLoader();

    /// <summary>
    /// Sets the quest's status and branch in the archive, then calls back (to report it).
    /// </summary>
    public ArchiveTask GetArc(int id, int status, int branchId, Action callback)
    {
        ArchiveTask arc;
        if (!GlobalVariables.Instance.arcTaskDict.TryGetValue(id, out arc))
        {
            arc = new ArchiveTask { id = id };
            GlobalVariables.Instance.arcTaskDict[id] = arc;
        }
        arc.status = status;
        arc.branchId = branchId;
        callback?.Invoke();
        return arc;
    }
}
