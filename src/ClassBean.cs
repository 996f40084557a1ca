/*
 * Serializable data holders: an ImportInfo carries a list of ImportLevelInfo records, and each
 * record pairs integer level fields with string payloads.
 */
using System;
using System.Collections.Generic;


[Serializable]
public class ImportInfo
{
    public int bid;
    public int goldNum;
    public string shopThing;
    /// <summary>
    /// Null unless a deserializer or a caller assigns it.
    /// </summary>
    public List<ImportLevelInfo> levelInfos;
}

[Serializable]
public class ImportLevelInfo
{
    public int level;
    public int attackLevel;
    public int dayNum;
    public int extraInt;
    public string extraStr;
    public int beBuyMap;
    public int buPassTask;
    public string playerPrefs;
    public string sqliteWuping;
    public string sqliteWupingFloor;
    public string sqlitePlants;
    public string sqliteBuild;
    public string sqliteHide;
    public string sqliteFood;
}
