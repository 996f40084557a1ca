using Events.Data;
using UnityEngine;

/// <summary>
/// Members of the game's enums: an item's data, a shop thing's id and type, a build thing's
/// config id.
/// </summary>
public static class EnumExtensions
{
    extension(Wuping wp)
    {
        public int ID => WupingManager.instance.GetData(wp).id;

        public string Types => WupingManager.instance.GetData(wp).types;

        public string icon => WupingManager.instance.GetData(wp).icon;

        public int mint => WupingManager.instance.GetData(wp).mint;

        public int shopLevel => WupingManager.instance.GetData(wp).shopLevel;

        public bool canDisplay => WupingManager.instance.GetData(wp).canDisplay;

        public bool isNew => WupingManager.instance.GetData(wp).isNew;

        public float x => WupingManager.instance.GetData(wp).x;

        public float y => WupingManager.instance.GetData(wp).y;

        public float z => WupingManager.instance.GetData(wp).z;

        /// <summary>
        /// The item's name, marked when it is new.
        /// </summary>
        public string GetShowName(bool markNew)
        {
            return markNew ? LangData.instance.GetStringByKey("wp_new") + wp : wp.ToString();
        }

        public string GetWeekName()
        {
            return LangData.instance.GetStringByKey("week_" + WupingManager.instance.GetData(wp).week);
        }
    }

    extension(ShopThing thing)
    {
        public int id => (int)thing;

        /// <summary>
        /// Purchases are saved and logged by type, one for each shop thing.
        /// </summary>
        public int type => (int)thing;
    }

    extension(BuildThing bt)
    {
        public int cid => (int)bt;
    }
}
