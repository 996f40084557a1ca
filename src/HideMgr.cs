using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The map's rooms; the current one is the room the player stands in (none outside them).
/// </summary>
public class HideMgr
{
    public List<RoomData> rooms = new List<RoomData>();

    public RoomData GetCurrRoomData()
    {
        Vector3 player = GlobalVariables.Instance.playerGameObject.transform.position;
        return this.rooms.FirstOrDefault(r => r.root != null && player.x >= r.rect.x && player.x <= r.rect.xMax && player.z >= r.rect.y && player.z <= r.rect.yMax);
    }

    public Transform currRoom()
    {
        RoomData room = this.GetCurrRoomData();
        return room != null ? room.root : null;
    }
}
