/// <summary>
/// The kinds of map.
/// </summary>
public enum MapType1
{
    Dungeon
}
