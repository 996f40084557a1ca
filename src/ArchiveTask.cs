using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// A quest's step in the player's archive: its status (0 open, 1 and up its stages, 2 done for most)
/// and branch. The archive is kept in PlayerPrefs as "id:status,branch;...".
/// </summary>
public class ArchiveTask
{
    public int id;

    public int status;

    public int branchId;

    public static Dictionary<int, ArchiveTask> Load()
    {
        return PlayerPrefs.GetString("arcTask", "").Split(';', System.StringSplitOptions.RemoveEmptyEntries)
            .Select(Parse).ToDictionary(a => a.id);
    }

    private static ArchiveTask Parse(string saved)
    {
        string[] parts = saved.Split(':', ',');
        return new ArchiveTask { id = int.Parse(parts[0]), status = int.Parse(parts[1]), branchId = int.Parse(parts[2]) };
    }

    public static string Write(IEnumerable<ArchiveTask> arcs)
    {
        return string.Join(";", arcs.Select(a => a.id + ":" + a.status + "," + a.branchId));
    }
}
