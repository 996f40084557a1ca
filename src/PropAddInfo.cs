using System;

/// <summary>
/// A bonus from the shop: addType 1 unlocks the item weaponId.
/// </summary>
[Serializable]
public class PropAddInfo
{
    public int addType;
    public int weaponId;
}
