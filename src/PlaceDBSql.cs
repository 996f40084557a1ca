using System.Linq;
using System.Reflection;

/// <summary>
/// Where a level keeps the player's things: its own database file, with one table whose columns
/// are PlaceSave's plain fields.
/// </summary>
public class PlaceDBSql
{
    public static string sqlName => "place" + GameData.gameLevel + ".db";

    public static string tableName = "placeSave";

    public static FieldInfo[] columns = typeof(PlaceSave).GetFields().Where(f => f.FieldType.IsPrimitive || f.FieldType == typeof(string)).ToArray();
}
