/*
 * Names the handbook's item slots and builds lookup tables of items by kind from WupingManager's
 * item table. The tables are filled once, when their class is initialized, so
 * WupingManager.instance and its data must be ready before either nested class is first touched.
 */
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// The item lists of the handbook panels, built from the items' data.
/// </summary>
public static partial class GlobalData
{
    /// <summary>
    /// The seeds of the plant handbook and the nets of the catch handbook.
    /// </summary>
    public static class WupingDataBase
    {
        /// <summary>
        /// Each name here holds one Wuping value. The fields are static but not readonly, so any
        /// code may reassign them, and every reader sees the latest value.
        /// </summary>
        public static Wuping localTrapSnow = Wuping.putaoTree;
        public static Wuping localTrapFire = Wuping.zhizitree;
        public static Wuping localTrapWater = Wuping.ziziTree;
        public static Wuping localTrapWind = Wuping.shitoutree;
        public static Wuping localTrapArrow = Wuping.pinetree;
        public static Wuping trap2_errorDetection = Wuping.juetreeApple;
        public static Wuping trap2_speedUp = Wuping.juetreePinggao;
        public static Wuping trap2_slowDown = Wuping.chaodaotree;
        public static Wuping trap2_stun = Wuping.xiangrikui;
        public static Wuping specialTrapBanShu = Wuping.mogucao;
        public static Wuping specialTrapZhili = Wuping.mushroom;
        public static Wuping specialTrapYingying = Wuping.yumi;
        public static Wuping specialTrapHonglou = Wuping.douzi;
        public static Wuping spcialTrapTanghulu = Wuping.douya;
        public static Wuping specialTrap_ashcan = Wuping.caigua;
        public static Wuping specialTrap_piggy = Wuping.juemoguo;
        public static Wuping specialTrap_trashcan = Wuping.xuanfenggao;
        public static Wuping specialTrap_extinguisher = Wuping.shigao;
        public static Wuping specialTrap_toxic = Wuping.Coconut;
        public static Wuping specialTrapFanshuzhili = Wuping.Apricot;
        public static Wuping specialTrapQingping = Wuping.Peach;
        public static Wuping DDos_locale = Wuping.RedRose;
        public static Wuping DDos_shanghai = Wuping.NituFlower1;
        public static Wuping DDos_beijing = Wuping.NituFlower2;
        public static Wuping DDos_chengdu = Wuping.NituFlower3;
        public static Wuping DDos_kunming = Wuping.NituFruitCoconut;
        public static Wuping DDos_urumqi = Wuping.NituFruitPearapple;
        public static Wuping DDos_harbin = Wuping.NituFruitPineApple;
        public static Wuping DDos_lhasa = Wuping.NituGrass1;
        public static Wuping DDos_haikou = Wuping.WaterFruit;
        public static Wuping DDos_quanguo = Wuping.TreeB;

        /// <summary>
        /// The net and trap slots work the same way as the plant slots above. Each is a fixed
        /// Wuping that code may read or reassign.
        /// </summary>
        public static Wuping netTrap = Wuping.Getter1;
        public static Wuping netTrapFly = Wuping.Getter2;
        public static Wuping snowNet = Wuping.IceBone;
        public static Wuping fireNet = Wuping.Firefire1;
        public static Wuping waterNet = Wuping.Umbrella;
        public static Wuping tpNet = Wuping.Kite;
        public static Wuping empTrap = Wuping.Box;
        public static Wuping wormhole = Wuping.Pot;

        /// <summary>
        /// The seeds, by id.
        /// </summary>
        public static Dictionary<int, Wuping> allPlantWeaponsDict = WupingManager.instance.GetAllDatas()
            .Where(d => d.types == "种子").ToDictionary(d => d.id, d => d.wuping);

        /// <summary>
        /// The dishes, by name.
        /// </summary>
        public static Dictionary<string, Wuping> allSushi = WupingManager.instance.GetAllDatas()
            .Where(d => d.types == "食物").ToDictionary(d => d.wuping.ToString(), d => d.wuping);
    }

    /// <summary>
    /// Items are picked by an exact match on the kind string, so a table entry whose kind differs
    /// even slightly is left out. ToDictionary throws ArgumentException if two matching entries
    /// share an id, and an exception during the build fails the class's initialization. The same
    /// holds for the seed table by id and the dish table by name above.
    /// </summary>
    public static class WupingDataDicOfType
    {
        /// <summary>
        /// The catching tools (nets and rods), by id.
        /// </summary>
        public static Dictionary<int, Wuping> allWeapons = WupingManager.instance.GetAllDatas()
            .Where(d => d.types == "捕虫网" || d.types == "鱼竿").ToDictionary(d => d.id, d => d.wuping);
    }
}
