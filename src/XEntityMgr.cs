using System.Linq;
using UnityEngine;

/// <summary>
/// The entities of the story's world, found by uid, and the player's.
/// </summary>
public class XEntityMgr
{
    public XEntity GetEntity(long uid)
    {
        return Object.FindObjectsOfType<XEntity>().FirstOrDefault(e => e.uid == uid);
    }

    public XEntity GetPlayer()
    {
        return Object.FindObjectsOfType<XEntity>().FirstOrDefault(e => e.isPlayer);
    }

    /// <summary>
    /// Spawns a hidden entity of that name on the map.
    /// </summary>
    public void InitHideEntity(string name, Vector3 pos, string tag, int type, bool a, bool b)
    {
        MapManager.Instance.SpawnMapEntity(new XEntityPresentation.RowData { Name = name }, pos, tag);
    }
}
