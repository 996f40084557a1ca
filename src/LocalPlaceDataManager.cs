/*
 * Loads and saves PlaceSave records in PlaceDBSql's table through PlaceManager.instance.sqlUtil,
 * so PlaceManager must be set up before either call. Each field in PlaceDBSql.columns maps to the
 * column of the same name. Loading builds one PlaceSave per row; saving clears the table, then
 * inserts every item as invariant-culture strings.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using Mono.Data.Sqlite;
using UnityEngine;

/// <summary>
/// The player's things of the level, kept in the level's database (PlaceManager.sqlUtil).
/// </summary>
public class LocalPlaceDataManager : MonoBehaviour
{
    public static LocalPlaceDataManager instance;

    private void Awake()
    {
        instance = this;
    }

    public List<PlaceSave> LoadPlaceData()
    {
        SqliteUtil sqlUtil = PlaceManager.instance.sqlUtil;
        List<PlaceSave> saves = new List<PlaceSave>();
        SqliteDataReader reader = sqlUtil.ReadFullTable(PlaceDBSql.tableName);
        while (reader.Read())
        {
            PlaceSave placeSave = new PlaceSave();
            foreach (FieldInfo column in PlaceDBSql.columns)
            {
                // ChangeType with the invariant culture turns each stored value into the field's
                // type, so "1.5" reads as 1.5 whatever the device locale is.
                column.SetValue(placeSave, Convert.ChangeType(reader[column.Name], column.FieldType, CultureInfo.InvariantCulture));
            }
            saves.Add(placeSave);
        }
        sqlUtil.CloseReader();
        return saves;
    }

    /// <summary>
    /// Replaces the saved things with these; true when each one is written.
    /// </summary>
    public bool SavePlaceData(List<PlaceSave> list)
    {
        SqliteUtil sqlUtil = PlaceManager.instance.sqlUtil;
        // The table is emptied before the count check, so saving an empty list leaves no rows and
        // returns true.
        sqlUtil.DeleteContents(PlaceDBSql.tableName);
        if (list.Count == 0)
        {
            return true;
        }
        List<string[]> rows = list.ConvertAll(placeSave => Array.ConvertAll(PlaceDBSql.columns, column => string.Format(CultureInfo.InvariantCulture, "{0}", column.GetValue(placeSave))));
        // The result is true only when the insert reports as many rows as were given. For example,
        // 3 items with 2 reported gives false, and the table has already been cleared.
        return sqlUtil.BatchInsertInto(PlaceDBSql.tableName, rows) == rows.Count;
    }
}
