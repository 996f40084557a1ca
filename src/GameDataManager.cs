/*
 * Keeps one shared instance of the map's item data, which is created when the type is first used.
 * It answers lookups of map items by name and by kind-and-id, and of the player's animals by key.
 */
using System.Collections.Generic;

/// <summary>
/// The level's data as the map reads it: the items the player owns, the map's things by name and
/// kind, the player's animals and the quest.
/// </summary>
public partial class GameDataManager
{
    public static GameDataManager instance = new GameDataManager();

    public List<Wuping> myWuping = new List<Wuping>();

    public AnimalHelper animalHelper = new AnimalHelper();

    public QuestData questData = new QuestData();

    private Dictionary<string, MapWupingData> mapWupingDatas = new Dictionary<string, MapWupingData>();

    private Dictionary<string, MapTypeData> typeDatas = new Dictionary<string, MapTypeData>();

    public MapWupingData GetMapWupingDataByName(string name)
    {
        MapWupingData data;
        // A missing name returns null instead of throwing, so callers must check the result.
        return this.mapWupingDatas.TryGetValue(name, out data) ? data : null;
    }

    public List<MapWupingData> GetMapWupingDatasByWhole()
    {
        // Returns a new list on each call, so callers may change it without touching the
        // dictionary.
        return new List<MapWupingData>(this.mapWupingDatas.Values);
    }

    public Wuping GetMyAnimalByKey(string key)
    {
        // Uses the indexer, so an unknown key throws KeyNotFoundException instead of returning
        // null.
        return this.animalHelper.animals[key];
    }

    public MapTypeData GetTypeDataById(string letterThing)
    {
        MapTypeData data;
        // An unknown kind returns a fresh, empty MapTypeData that is not stored, so its
        // GetWupingData then returns null for any id.
        return this.typeDatas.TryGetValue(letterThing, out data) ? data : new MapTypeData();
    }

    public class AnimalHelper
    {
        public Dictionary<string, Wuping> animals = new Dictionary<string, Wuping>();

        public List<string> GetMyAnimalKeys()
        {
            return new List<string>(this.animals.Keys);
        }
    }

    public class QuestData
    {
        public string currentQuestTag = "";
    }

    public class MapTypeData
    {
        public Dictionary<int, MapWupingData> wupingDatas = new Dictionary<int, MapWupingData>();

        public MapWupingData GetWupingData(int id)
        {
            MapWupingData data;
            return this.wupingDatas.TryGetValue(id, out data) ? data : null;
        }
    }
}
