using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// A database file under Application.persistentDataPath, opened with the table of PlaceSave's
/// columns.
/// </summary>
public class SqliteUtil : DbAccess
{
    public SqliteUtil(string sqlName)
    {
        Directory.CreateDirectory(Application.persistentDataPath);
        OpenDB(Path.Combine(Application.persistentDataPath, sqlName));
        string[] names = PlaceDBSql.columns.Select(f => f.Name).ToArray();
        string[] types = PlaceDBSql.columns.Select(f => f.FieldType == typeof(string) ? "text" : f.FieldType == typeof(float) ? "real" : "integer").ToArray();
        CreateTable(PlaceDBSql.tableName, names, types);
    }
}
