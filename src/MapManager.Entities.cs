using UnityEngine;

/// <summary>
/// Things the story spawns on the map and takes away.
/// </summary>
public partial class MapManager
{
    public static MapManager Instance
    {
        get { return instance; }
    }

    /// <summary>
    /// A thing of the row (named after it, or after its ID) at pos with the tag given.
    /// </summary>
    public IMapEntity SpawnMapEntity(XEntityPresentation.RowData row, Vector3 pos, string tag)
    {
        GameObject node = new GameObject(row.Name.Length > 0 ? row.Name : "entity" + row.ID);
        node.transform.position = pos;
        if (tag.Length > 0)
        {
            node.tag = tag;
        }
        node.AddComponent<SpriteRenderer>();
        XObjectEntity entity = node.AddComponent<XObjectEntity>();
        entity.row = row;
        return entity;
    }

    public void DestroyMapEntity(GameObject node)
    {
        Object.Destroy(node);
    }
}
