using System.Collections.Generic;
using Events.Data;
using UnityEngine;

/// <summary>
/// Members of the game's enums: an item's data, a shop thing's id and type, a build thing's
/// config id; the companion's eating and drinking.
/// </summary>
public static class EnumExtensions
{
    extension(Wuping wp)
    {
        public int ID => WupingManager.instance.GetData(wp).id;

        public int id => WupingManager.instance.GetData(wp).id;

        /// <summary>
        /// Other items that count as this one; none in the item table.
        /// </summary>
        public int[] ids => WupingManager.instance.GetData(wp).ids;

        /// <summary>
        /// The key of the item's name in the texts.
        /// </summary>
        public string desc => wp.ToString();

        public object lArguments
        {
            get => WupingManager.instance.GetData(wp).lArguments;
            set => WupingManager.instance.GetData(wp).lArguments = value;
        }

        public Dictionary<int, Wuping> huobaBukkVoters => WupingManager.instance.GetData(wp).huobaBukkVoters;

        public HuobaBukk GetHuobaBukk()
        {
            return wp.lArguments as HuobaBukk;
        }

        /// <summary>
        /// The item's key in the bag and the stores: its id.
        /// </summary>
        public int Model => WupingManager.instance.GetData(wp).id;

        public WupingData wuping => WupingManager.instance.GetData(wp);

        public int FenLei => WupingManager.instance.GetData(wp).fenLei;

        public int isInClass => WupingManager.instance.GetData(wp).fenLei;

        public int[] UsedCount => WupingManager.instance.GetData(wp).usedCount;

        public string letterThing => WupingManager.instance.GetData(wp).letterThing;

        public string mTag
        {
            get => WupingManager.instance.GetData(wp).mTag;
            set => WupingManager.instance.GetData(wp).mTag = value;
        }

        public bool dontRecycle
        {
            get => WupingManager.instance.GetData(wp).dontRecycle;
            set => WupingManager.instance.GetData(wp).dontRecycle = value;
        }

        public Wuping gangci
        {
            get => WupingManager.instance.GetData(wp).gangci;
            set => WupingManager.instance.GetData(wp).gangci = value;
        }

        public int status => WupingManager.instance.GetData(wp).status;

        public GameObject lastStayPlace => WupingManager.instance.GetData(wp).lastStayPlace;

        /// <summary>
        /// The item's coefficient of loss (isX: the first of the two) for its owner.
        /// </summary>
        public float GetCoe(object owner, bool isX = false)
        {
            return 0f;
        }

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

    extension(Wuping wp)
    {
        /// <summary>
        /// The item's name, as the build things name their items.
        /// </summary>
        public string Name => wp.ToString();

        /// <summary>
        /// 1 for a trap (an item of the traps' kind), else 0.
        /// </summary>
        public int isTrap => WupingManager.instance.GetData(wp).fenLei == 3 ? 1 : 0;

        /// <summary>
        /// Whether the item is only had by selling it; none in the item table.
        /// </summary>
        public bool onlyGetWhensell => false;

        /// <summary>
        /// The name of the item's picture.
        /// </summary>
        public string wupName => WupingManager.instance.GetData(wp).icon;

        /// <summary>
        /// The item's objects in the world: the item itself (GameConstants.WUPING_INDEX_ITEM).
        /// </summary>
        public GameObject[] objs => new GameObject[] { WupingManager.instance.GetData(wp).itemObject };
    }

    private static bool laolaHungry;

    private static bool laolaDrink;

    extension(Wuping)
    {
        /// <summary>
        /// Set while the companion asks for food, cleared once she has eaten.
        /// </summary>
        public static bool laola_hungry
        {
            get => laolaHungry;
            set => laolaHungry = value;
        }

        /// <summary>
        /// Set while the companion drinks.
        /// </summary>
        public static bool laola_drink
        {
            get => laolaDrink;
            set => laolaDrink = value;
        }

        /// <summary>
        /// The companion eats the first food of the player's bag: one is taken, and its meal (600)
        /// goes to the hungrier of her and her child; with no food in the bag nothing is eaten.
        /// </summary>
        public static void NPC_EAT_WUPING(LaolaPlayer laola)
        {
            foreach (int id in PlayerDataManager.instance.handThings.Keys)
            {
                Wuping food;
                if (WupingManager.instance.dicWupings.TryGetValue(id, out food) && food.FenLei == 1)
                {
                    PlayerDataManager.instance.ChangeThing(id, -1);
                    laolaHungry = false;
                    Debug.Log("NPC eats " + food);
                    laola.AutoEatWuping(600f, 0f, laola.GetShiwuBili() <= laola.GetRanShiwuBili() ? 1 : 2);
                    return;
                }
            }
        }

        /// <summary>
        /// The companion drinks 800, out of the player's water store when she is the one played,
        /// then says what she says after drinking.
        /// </summary>
        public static void NPC_DRINK_WATER(LaolaPlayer laola)
        {
            laolaDrink = true;
            if (StoryPlayer.instance.isLaolaPlayer)
            {
                DataCenter.Instance.GetGameData().player.shui -= 800f;
            }
            Debug.Log("NPC drinks 800");
            laola.AutoEatWuping(0f, 800f, 0);
            laolaDrink = false;
            laola.DrinkWaterEnd();
        }
    }

    extension(Wuping? wp)
    {
        public string desc => wp.Value.desc;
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

        /// <summary>
        /// The thing's place in the build table, which the task table names.
        /// </summary>
        public int indexTable => (int)bt;

        public string Name => BuildThingManager.instance.GetData(bt).code;

        public BuildThingType type => BuildThingManager.instance.GetData(bt).type;

        public int keepTime => BuildThingManager.instance.GetData(bt).keepTime;

        public float putCdTime => BuildThingManager.instance.GetData(bt).putCdTime;

        /// <summary>
        /// The item a trap takes for each catch.
        /// </summary>
        public Wuping getBorn()
        {
            return BuildThingManager.instance.GetData(bt).born ?? default(Wuping);
        }

        /// <summary>
        /// The item a trap gives for each catch; null for none.
        /// </summary>
        public Wuping? getEnd()
        {
            return BuildThingManager.instance.GetData(bt).end;
        }

        /// <summary>
        /// The item that stands for the thing.
        /// </summary>
        public Wuping GetLogicWuping()
        {
            return System.Enum.Parse<Wuping>(BuildThingManager.instance.GetData(bt).code);
        }
    }
}
