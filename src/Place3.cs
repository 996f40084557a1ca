/*
 * Supplies a second place's fixed game data by overriding BasePlace's getters, with the same table
 * shapes as the other place classes: curves, rain values, sound and tint, buildable ids, trap and
 * animal zones, trap catches with per-Wuping chances, tag arrays, bird points, seed chances and
 * fishing keys. Each getter except GetPeoplePos returns a newly built collection on every call, so
 * results share no state and the getters can be called in any order. The only outside calls are
 * the inherited NormalGetterList, NormalOutsetList and NormalPotList helpers. Every dictionary
 * here is built with a collection initializer, so a duplicated key would throw when its method
 * runs.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// No override reads the result of another, so each table can be edited on its own without changing
/// what the others return.
/// </summary>
public class Place3 : BasePlace
{
    /// <summary>
    /// Uses the three-argument constructor, so the stored point is (50, 19, 50). GetPeoplePos hands
    /// back a copy, because Vector3 is a struct.
    /// </summary>
    Vector3 peoplePos = new Vector3(50f, 19f, 50f);
    List<Wuping> baoxiangList = new List<Wuping>();
    Dictionary<Wuping, string[]> taskCanGet = new Dictionary<Wuping, string[]>();
    Dictionary<BuildThing, string[]> taskCanBuild = new Dictionary<BuildThing, string[]>();
    Dictionary<TaskType, string[]> otherTasks = new Dictionary<TaskType, string[]>();
    Dictionary<Wuping, string[]> taskCanCook = new Dictionary<Wuping, string[]>();
    Dictionary<Wuping, string[]> taskCanEat = new Dictionary<Wuping, string[]>();
    Dictionary<Wuping, string[]> taskCanToolStoneCatch = new Dictionary<Wuping, string[]>();
    Dictionary<Wuping, string[]> taskCanToolZhuchaCatch = new Dictionary<Wuping, string[]>();
    Dictionary<Wuping, string[]> taskCanToolBaozhuCatch = new Dictionary<Wuping, string[]>();
    Dictionary<Wuping, string[]> taskCanToolGongCatch = new Dictionary<Wuping, string[]>();
    Dictionary<Wuping, string[]> taskCanTrapCatch = new Dictionary<Wuping, string[]>();
    Dictionary<Wuping, string[]> taskCanFight = new Dictionary<Wuping, string[]>();
    List<Wuping> couldFindWhereWuping = new List<Wuping>();
    Dictionary<float, Vector3[]> birdPoints = new Dictionary<float, Vector3[]>();

    public override int GetYujiDay()
    {
        return 0;
    }

    /// <summary>
    /// Returns six fractions that add up to exactly 1.0 (0.048 + 0.026 + 0.253 + 0.183 + 0.102 +
    /// 0.388). Index 5 is the largest.
    /// </summary>
    public override float[] GetDayTimeValue()
    {
        return new float[] { 0.048f, 0.026f, 0.253f, 0.183f, 0.102f, 0.388f };
    }

    /// <summary>
    /// Seven descending values. The first four drops are 0.17 each (1, 0.83, 0.66, 0.49, 0.32),
    /// followed by 0.165 down to 0.155 and then 0.155 down to 0.
    /// </summary>
    public override float[] GetHeathCutValue()
    {
        return new float[] { 1f, 0.83f, 0.66f, 0.49f, 0.32f, 0.155f, 0f };
    }

    /// <summary>
    /// Three values with the middle one (0.5) the largest, returned in a new array on each call.
    /// </summary>
    public override float[] GetRainPropity()
    {
        return new float[] { 0.4f, 0.5f, 0.25f };
    }

    /// <summary>
    /// The sound name is a literal, so renaming the asset means editing this string.
    /// </summary>
    public override string GetSceneSound()
    {
        return "bg1";
    }

    /// <summary>
    /// Float literals keep every division in float. 54/255f is about 0.212, 141/255f about 0.553
    /// and 95/255f about 0.373. Alpha divides by 210, so 187/210f is about 0.890.
    /// </summary>
    public override Color GetCameraColor()
    {
        return new Color(54f / 255f, 141f / 255f, 95f / 255f, 187f / 210f);
    }

    /// <summary>
    /// Holds 28 ids. The first 27 run in ascending order up to 141, and 112 is appended last, so
    /// the list as a whole is not sorted; a List keeps that insertion order.
    /// </summary>
    public override List<int> ListObjCanBuild()
    {
        return new List<int> { 0, 2, 7, 8, 9, 10, 11, 13, 14, 15, 16, 20, 23, 25, 26, 89, 104, 106, 107, 111, 121, 123, 130, 133, 136, 138, 141, 112 };
    }

    /// <summary>
    /// Each value is a two-string array. Box, HutDoor, ToadTrap and House have the identical pair
    /// "56f", "88f", and Cabinet differs only in its second entry. FishingBoat3 (-20f) and
    /// FishingBoat2 (-17f) are the only entries with a negative second value.
    /// </summary>
    public override Dictionary<BuildThing, string[]> ListTrapZone()
    {
        return new Dictionary<BuildThing, string[]>
        {
            { BuildThing.Waterfall, new string[] { "63f", "74f" } },
            { BuildThing.SoilChameleon, new string[] { "37f", "92f" } },
            { BuildThing.BirdTrap2, new string[] { "247f", "23f" } },
            { BuildThing.FishingBoat3, new string[] { "35f", "-20f" } },
            { BuildThing.LightTrap, new string[] { "248f", "37f" } },
            { BuildThing.BigFlamingoTrap, new string[] { "12f", "74f" } },
            { BuildThing.SmallFrogTrap, new string[] { "17f", "54f" } },
            { BuildThing.WaterFlowerTrap, new string[] { "249f", "30f" } },
            { BuildThing.FishingHutTrap, new string[] { "17f", "53f" } },
            { BuildThing.Box, new string[] { "56f", "88f" } },
            { BuildThing.FishingBoat2, new string[] { "31f", "-17f" } },
            { BuildThing.Cabinet, new string[] { "56f", "84f" } },
            { BuildThing.IceFishingHut, new string[] { "17f", "52f" } },
            { BuildThing.HutDoor, new string[] { "56f", "88f" } },
            { BuildThing.TreeSquare, new string[] { "8f", "47f" } },
            { BuildThing.StoneFish1, new string[] { "247f", "30f" } },
            { BuildThing.FishingHut, new string[] { "49f", "19f" } },
            { BuildThing.ToadTrap, new string[] { "56f", "88f" } },
            { BuildThing.FishingBoat, new string[] { "248f", "44f" } },
            { BuildThing.MusicGarden, new string[] { "64f", "67f" } },
            { BuildThing.Hips, new string[] { "16f", "81f" } },
            { BuildThing.House, new string[] { "56f", "88f" } },
            { BuildThing.PigeonTrap, new string[] { "33f", "13f" } },
            { BuildThing.RainbowTrap, new string[] { "34f", "26f" } }
        };
    }

    /// <summary>
    /// Each value holds four strings. The third is "90f" for every key except Umbrella ("91f"). The
    /// fourth is "185f" except for Umbrella ("188f"), Toad ("179f") and Shrimp ("140f"). Rainbow
    /// and Firefly have identical arrays.
    /// </summary>
    public override Dictionary<Wuping, string[]> ListAnimalZone()
    {
        return new Dictionary<Wuping, string[]>
        {
            {Wuping.Umbrella,new string[]{"17f", "65f","91f","188f"} },
            { Wuping.Leaf1,new string[]{ "13f", "74f","90f","185f"}},
            { Wuping.DrumTable,new string[]{"64f", "52f", "90f", "185f"} },
            { Wuping.Rainbow, new string[] { "50f", "40f", "90f", "185f" } },
            { Wuping.Vase, new string[] { "56f", "85f", "90f", "185f" } },
            { Wuping.Firefly,new string[]{ "50f", "40f", "90f", "185f"}},
            { Wuping.Firefire1,new string[]{ "12f", "70f", "90f", "185f"}},
            { Wuping.Firefire2,new string[]{ "57f", "70f", "90f", "185f"}},
            { Wuping.SmallFish,new string[]{ "60f", "10f", "90f", "185f"}},
            { Wuping.FireBox,new string[]{ "59f", "20f", "90f", "185f"}},
            { Wuping.Butterfly,new string[]{ "35f", "30f", "90f", "185f"}},
            { Wuping.Pigeon,new string[]{ "41f", "26f", "90f", "185f"}},
            { Wuping.Mouse,new string[]{ "58f", "30f", "90f", "185f"}},
            { Wuping.Apricot,new string[]{ "69f", "31f", "90f", "185f"}},
            { Wuping.ShootTower,new string[]{ "22f", "68f", "90f", "185f"}},
            { Wuping.Spider,new string[]{ "35f", "94f", "90f", "185f"}},
            { Wuping.RedFish,new string[]{ "56f", "41f", "90f", "185f"}},
            { Wuping.Ostrich,new string[]{ "43f", "13f", "90f", "185f"}},
            { Wuping.Peach,new string[]{ "62f", "20f", "90f", "185f"}},
            { Wuping.Canary,new string[]{ "40f", "17f", "90f", "185f"}},
            { Wuping.Rabbit,new string[]{ "12f", "57f", "90f", "185f"}},
            { Wuping.GoldFish,new string[]{ "36f", "32f", "90f", "185f"}},
            { Wuping.FreshBird,new string[]{ "48f", "41f", "90f", "185f"}},
            { Wuping.Swallow,new string[]{ "59f", "22f", "90f", "185f"}},
            { Wuping.Sweet,new string[]{ "62f", "34f", "90f", "185f"}},
            { Wuping.Emu,new string[]{ "55f", "10f", "90f", "185f"}},
            { Wuping.Snake,new string[]{ "33f", "62f", "90f", "185f"}},
            { Wuping.Toad,new string[]{ "38f", "37f", "90f", "179f"}},
            { Wuping.Shrimp,new string[]{ "35f", "10f", "90f", "140f"}},
            { Wuping.Honey,new string[]{ "63f", "21f", "90f", "185f"}},
            { Wuping.IceBird,new string[]{ "47f", "48f", "90f", "185f"}},
            { Wuping.Crab,new string[]{ "65f", "34f", "90f", "185f"}},
            { Wuping.BigFish,new string[]{ "35f", "13f", "90f", "185f"}},
            { Wuping.Coconut,new string[]{ "53f", "15f", "90f", "185f"}},
            { Wuping.Sparrow,new string[]{ "44f", "26f", "90f", "185f"}},
            { Wuping.Carp,new string[]{ "33f", "18f", "90f", "185f"}},
            { Wuping.Butterfly2,new string[]{ "24f", "50f", "90f", "185f"}},
            { Wuping.Chameleon,new string[]{ "35f", "84f", "90f", "185f"}},
            { Wuping.Wolf,new string[]{ "56f", "30f", "90f", "185f"}},
            { Wuping.IceBone,new string[]{ "48f", "48f", "90f", "185f"}},
            { Wuping.Bone,new string[]{ "35f", "73f", "90f", "185f"}},
            { Wuping.RedFlame,new string[]{ "15f", "70f", "90f", "185f"}},
            { Wuping.Lizard,new string[]{ "26f", "47f", "90f", "185f"}},
            { Wuping.Monkey,new string[]{ "32f", "58f", "90f", "185f"}},
            { Wuping.Eagle,new string[]{ "42f", "30f", "90f", "185f"}},
            { Wuping.RedRose,new string[]{ "64f", "36f", "90f", "185f"}}
        };
    }

    /// <summary>
    /// Maps each trap to the Wuping it can yield. BirdTrap2 and PigeonTrap list the same five
    /// Wuping in the same order. WaterFlowerTrap extends Waterfall's three with Crab and BigFish,
    /// and FishingBoat2 is FishingBoat's list with GoldFish inserted second.
    /// </summary>
    public override Dictionary<BuildThing, Wuping[]> ListTrap2Wuping()
    {
        return new Dictionary<BuildThing, Wuping[]>
        {
            { BuildThing.Waterfall, new Wuping[] { Wuping.SmallFish, Wuping.Carp, Wuping.Butterfly } },
            { BuildThing.BirdTrap2, new Wuping[] { Wuping.Pigeon, Wuping.Ostrich, Wuping.Sparrow, Wuping.Eagle, Wuping.Coconut } },
            { BuildThing.LightTrap, new Wuping[] { Wuping.Bone } },
            { BuildThing.BigFlamingoTrap, new Wuping[] { Wuping.Chameleon, Wuping.Lizard } },
            { BuildThing.WaterFlowerTrap, new Wuping[] { Wuping.SmallFish, Wuping.Carp, Wuping.Butterfly, Wuping.Crab, Wuping.BigFish } },
            { BuildThing.FishingHutTrap, new Wuping[] { Wuping.Bone, Wuping.Monkey } },
            { BuildThing.FishingBoat2, new Wuping[] { Wuping.Shrimp, Wuping.GoldFish, Wuping.SmallFish, Wuping.Carp, Wuping.Butterfly } },
            { BuildThing.StoneFish1, new Wuping[] { Wuping.Firefly, Wuping.Rainbow, Wuping.FreshBird, Wuping.Swallow } },
            { BuildThing.FishingHut, new Wuping[] { Wuping.FreshBird, Wuping.Swallow } },
            { BuildThing.ToadTrap, new Wuping[] { Wuping.GoldFish, Wuping.Toad } },
            { BuildThing.TongjingTrap, new Wuping[] { Wuping.Chameleon } },
            { BuildThing.FishingBoat, new Wuping[] { Wuping.Shrimp, Wuping.SmallFish, Wuping.Carp, Wuping.Butterfly } },
            { BuildThing.SnowRabbitTrap, new Wuping[] { Wuping.Rabbit, Wuping.Wolf } },
            { BuildThing.PigeonTrap, new Wuping[] { Wuping.Pigeon, Wuping.Ostrich, Wuping.Sparrow, Wuping.Eagle, Wuping.Coconut } },
            { BuildThing.RainbowTrap, new Wuping[] { Wuping.Rainbow, Wuping.Firefly } }
        };
    }

    /// <summary>
    /// Chances are keyed by Wuping, not by trap, and run from 0.05 (Monkey) to 0.45 (Crab).
    /// SmallFish and Carp, which several traps list, have no key here, and the Dictionary indexer
    /// throws KeyNotFoundException for a missing key.
    /// </summary>
    public override Dictionary<Wuping, float> ListTrapWupingCatchProbability()
    {
        return new Dictionary<Wuping, float>
        {
            { Wuping.Pigeon, 0.15f },
            { Wuping.Ostrich, 0.2f },
            { Wuping.Sparrow, 0.2f },
            { Wuping.Eagle, 0.1f },
            { Wuping.Coconut, 0.3f },
            { Wuping.Shrimp, 0.2f },
            { Wuping.Butterfly, 0.3f },
            { Wuping.Chameleon, 0.2f },
            { Wuping.Lizard, 0.1f },
            { Wuping.Crab, 0.45f },
            { Wuping.BigFish, 0.35f },
            { Wuping.Rabbit, 0.15f },
            { Wuping.Monkey, 0.05f },
            { Wuping.Toad, 0.1f },
            { Wuping.Box, 0.25f }
        };
    }

    /// <summary>
    /// HugeStone, Mouse and Apricot also have tags in ListTaskCanGet, while Firefly, Rainbow and
    /// Coconut do not.
    /// </summary>
    public override List<Wuping> ListCouldFindWupings()
    {
        return new List<Wuping>
        {
            Wuping.Firefly, Wuping.HugeStone,
            Wuping.Rainbow, Wuping.Coconut,
            Wuping.Mouse, Wuping.Apricot
        };
    }

    /// <summary>
    /// RedRose, Firefire1 and Firefire2 share the tags "flower" and "herb". Getter1 and Getter2
    /// call the inherited NormalGetterList() once each, and Outset calls NormalOutsetList(), on
    /// every run of this method.
    /// </summary>
    public override Dictionary<Wuping, string[]> ListTaskCanGet()
    {
        return new Dictionary<Wuping, string[]>
        {
            { Wuping.HugeStone,new string[]{ "decorate", "build","food"}},
            { Wuping.Mouse, new string[]{ "food", "herb"} },
            { Wuping.Apricot, new string[]{ "food", "seed" } },
            { Wuping.RedRose, new string[]{ "flower", "herb" } },
            { Wuping.Firefire1, new string[]{ "flower", "herb" } },
            { Wuping.Firefire2, new string[]{ "flower", "herb" } },
            { Wuping.Vase, new string[]{ "build", "decorate" } },
            { Wuping.Getter1, NormalGetterList() },
            { Wuping.Getter2, NormalGetterList() },
            { Wuping.Outset, NormalOutsetList() }
        };
    }

    /// <summary>
    /// Pot and PotAdv1 each get the result of a separate NormalPotList() call.
    /// </summary>
    public override Dictionary<Wuping, string[]> ListTaskCanCook()
    {
        return new Dictionary<Wuping, string[]>
        {
            { Wuping.Pot, NormalPotList() },
            { Wuping.PotAdv1, NormalPotList() }
        };
    }

    /// <summary>
    /// Only Leaf1 appears, tagged "herb".
    /// </summary>
    public override Dictionary<Wuping, string[]> ListTaskCanEat()
    {
        return new Dictionary<Wuping, string[]>
        {
            { Wuping.Leaf1, new string[] { "herb" } }
        };
    }

    /// <summary>
    /// CupboardStone is the only build with three tags. MusicGarden carries the "musicGarden" tag,
    /// which no other entry uses. Door carries "woodBuild" and "wood", Tube carries "stone", and
    /// Torch carries "stone" and "flower".
    /// </summary>
    public override Dictionary<BuildThing, string[]> ListTaskCanBuild()
    {
        return new Dictionary<BuildThing, string[]>
        {
            { BuildThing.Table, new string[] { "food"} },
            { BuildThing.Pottery, new string[] { "dish" } },
            { BuildThing.Cupboard, new string[] { "food", "herb" } },
            { BuildThing.Wall, new string[] { "shellBuild", "rock" } },
            { BuildThing.House, new string[] { "treeA", "sand" } },
            { BuildThing.WallHole, new string[] { "stoneBuild", "build" } },
            { BuildThing.CupboardStone, new string[] { "stoneBuild", "build", "cook" } },
            { BuildThing.MusicGarden, new string[] { "musicGarden" } },
            { BuildThing.Hips, new string[] { "stoneBuild" } },
            { BuildThing.Trunk, new string[] { "decorate" } },
            { BuildThing.Box, new string[] { "decorate" } },
            { BuildThing.FreezeCabinet, new string[] { "stoneBuild" } },
            { BuildThing.Well, new string[] { "shellBuild", "food" } },
            { BuildThing.DecorateShow, new string[] { "monkey" } },
            { BuildThing.Stool, new string[] { "herb" } },
            { BuildThing.Bin, new string[] { "work" } },
            { BuildThing.ShellTool, new string[] { "shellBuild" } },
            { BuildThing.ToolBox, new string[] { "work" } },
            { BuildThing.Door, new string[] { "woodBuild", "wood" } },
            { BuildThing.StoneFurnace,new string[] { "rock", "stoneBuild" } },
            { BuildThing.Furnace, new string[] { "honey", "rock" } },
            { BuildThing.FlowerPottery, new string[] { "flower" } },
            { BuildThing.Tube, new string[] { "stone" } },
            { BuildThing.FlowerGuan, new string[] { "flower" } },
            { BuildThing.FlowerBigvase,new string[] { "flower" } },
            { BuildThing.Lamp,new string[] { "shellBuild" } },
            { BuildThing.Hut,new string[] { "woodBuild" } },
            { BuildThing.DryRack, new string[] { "woodBuild" } },
            { BuildThing.Jewel, new string[] { "sand" } },
            { BuildThing.Torch, new string[] { "stone", "flower" } },
            { BuildThing.Stand, new string[] { "decorate" } },
            { BuildThing.Shelf, new string[] { "bone" } },
            { BuildThing.Caveller, new string[] { "sand" } },
            { BuildThing.YujiBox, new string[] { "honey" } },
            { BuildThing.Statue, new string[] { "stoneBuild" } },
            { BuildThing.BambooGate, new string[] { "wood" } },
            { BuildThing.Tomb, new string[] { "stoneBuild" } },
            { BuildThing.BambooDoor, new string[] { "wood" } }
        };
    }

    /// <summary>
    /// Honey is tagged "honey", "hugeStone" and "leaf", and appears only in this tool table.
    /// RedRose has three tags here ("build", "flower", "herb"), one more than in ListTaskCanGet.
    /// </summary>
    public override Dictionary<Wuping, string[]> ListTaskCanToolStoneCatch()
    {
        return new Dictionary<Wuping, string[]>
        {
            { Wuping.Apricot, new string[] { "food", "seed" } },
            { Wuping.Mouse, new string[] { "food", "herb" } },
            { Wuping.Leaf1, new string[] { "herb" } },
            { Wuping.HugeStone, new string[] { "decorate", "build", "food" } },
            { Wuping.SmallFish, new string[] { "fish" } },
            { Wuping.RedRose, new string[] { "build", "flower", "herb" } },
            { Wuping.Install, new string[] { "decorate", "build" } },
            { Wuping.Honey, new string[] { "honey", "hugeStone", "leaf" } }
        };
    }

    /// <summary>
    /// Has the same keys and tags as the stone-tool table, without Honey.
    /// </summary>
    public override Dictionary<Wuping, string[]> ListTaskCanToolZhuchaCatch()
    {
        return new Dictionary<Wuping, string[]>
        {
            { Wuping.Apricot, new string[] { "food", "seed" } },
            { Wuping.Mouse, new string[] { "food", "herb" } },
            { Wuping.Install, new string[] { "decorate", "build" } },
            { Wuping.HugeStone, new string[] { "decorate", "build", "food" } },
            { Wuping.SmallFish, new string[] { "fish" } },
            { Wuping.RedRose, new string[] { "build", "flower", "herb" } },
            { Wuping.Leaf1, new string[] { "herb" } }
        };
    }

    /// <summary>
    /// Matches the zhucha table without Mouse, giving six keys.
    /// </summary>
    public override Dictionary<Wuping, string[]> ListTaskCanToolBaozhuCatch()
    {
        return new Dictionary<Wuping, string[]>
        {
            { Wuping.Apricot, new string[] { "food", "seed" } },
            { Wuping.RedRose, new string[] { "build", "flower", "herb" } },
            { Wuping.Leaf1, new string[] { "herb" } },
            { Wuping.Install, new string[] { "decorate", "build" } },
            { Wuping.HugeStone, new string[] { "decorate", "build", "food" } },
            { Wuping.SmallFish, new string[] { "fish" } }
        };
    }

    /// <summary>
    /// Holds 14 keys, the most of the tool tables, and is the only one that fills entries from the
    /// inherited helpers: Getter1 and Getter2 from NormalGetterList(), and Outset from
    /// NormalOutsetList().
    /// </summary>
    public override Dictionary<Wuping, string[]> ListTaskCanToolGongCatch()
    {
        return new Dictionary<Wuping, string[]>
        {
            { Wuping.Apricot, new string[] { "food", "seed" } },
            { Wuping.RedRose, new string[] { "build", "flower", "herb" } },
            { Wuping.Leaf1, new string[] { "herb" } },
            { Wuping.Umbrella, new string[] { "herb" } },
            { Wuping.Vase, new string[] { "decorate", "build" } },
            { Wuping.Baobao, new string[] { "work" } },
            { Wuping.Kite, new string[] { "herb" } },
            { Wuping.Getter1, NormalGetterList() },
            { Wuping.Getter2, NormalGetterList() },
            { Wuping.Outset, NormalOutsetList() },
            { Wuping.Install, new string[] { "decorate", "build" } },
            { Wuping.Bantyk, new string[] { "decorate", "work" } },
            { Wuping.HugeStone, new string[] { "decorate", "build", "food" } },
            { Wuping.SmallFish, new string[] { "fish" } }
        };
    }

    /// <summary>
    /// Matches the gong table without Getter1, Getter2 and Outset, plus Mouse ("food", "herb"),
    /// giving 12 keys.
    /// </summary>
    public override Dictionary<Wuping, string[]> ListTaskCanToolTrapCatch()
    {
        return new Dictionary<Wuping, string[]>
        {
            { Wuping.Apricot, new string[] { "food", "seed" } },
            { Wuping.Mouse, new string[] { "food", "herb" } },
            { Wuping.RedRose, new string[] { "build", "flower", "herb" } },
            { Wuping.Leaf1, new string[] { "herb" } },
            { Wuping.Umbrella, new string[] { "herb" } },
            { Wuping.Vase, new string[] { "decorate", "build" } },
            { Wuping.Baobao, new string[] { "work" } },
            { Wuping.Kite, new string[] { "herb" } },
            { Wuping.Install, new string[] { "decorate", "build" } },
            { Wuping.Bantyk, new string[] { "decorate", "work" } },
            { Wuping.HugeStone, new string[] { "decorate", "build", "food" } },
            { Wuping.SmallFish, new string[] { "fish" } }
        };
    }

    /// <summary>
    /// Honey, Firefire1 and Firefire2 each carry the same "attack" and "trainBox" pair, each in its
    /// own array.
    /// </summary>
    public override Dictionary<Wuping, string[]> ListTaskCanFight()
    {
        return new Dictionary<Wuping, string[]>
        {
            { Wuping.Honey, new string[] { "attack", "trainBox" } },
            { Wuping.Firefire1, new string[] { "attack", "trainBox" } },
            { Wuping.Firefire2, new string[] { "attack", "trainBox" } }
        };
    }

    /// <summary>
    /// Holds four TaskType entries, and in each the second string is the first with "2" appended.
    /// </summary>
    public override Dictionary<TaskType, string[]> ListOtherTasks()
    {
        return new Dictionary<TaskType, string[]>
        {
            { TaskType.DecorateShow, new string[] { "decorate", "decorate2" } },
            { TaskType.GiveGift, new string[] { "giveGift", "giveGift2" } },
            { TaskType.Yuji, new string[] { "yujiTime", "yujiTime2" } },
            { TaskType.Work, new string[] { "work", "work2" } }
        };
    }

    /// <summary>
    /// Holds 24 Wuping with no repeats, kept in the written order.
    /// </summary>
    public override List<Wuping> ListBaoxiangWupings()
    {
        return new List<Wuping>
        {
            Wuping.Pigeon, Wuping.Ostrich, Wuping.Sparrow,Wuping.Eagle,
            Wuping.Shrimp,Wuping.SmallFish, Wuping.Carp, Wuping.Butterfly,
            Wuping.Chameleon, Wuping.Lizard, Wuping.Crab,Wuping.Monkey, Wuping.BigFish,
            Wuping.Honey, Wuping.Wolf,Wuping.Rabbit,Wuping.Toad,
            Wuping.Bone, Wuping.Firefly, Wuping.Rainbow, Wuping.FreshBird, Wuping.Swallow,
            Wuping.Coconut, Wuping.Emu
        };
    }

    /// <summary>
    /// Returns a copy of the stored struct; see peoplePos.
    /// </summary>
    public override Vector3 GetPeoplePos()
    {
        return peoplePos;
    }

    /// <summary>
    /// Float keys match only exactly equal values. Within each pair the z value is shared (65, 61,
    /// 73). For key 147 the points also share x 37 and differ only in y (28 versus 11).
    /// </summary>
    public override Dictionary<float, Vector3[]> ListBirdPoints()
    {
        return new Dictionary<float, Vector3[]>
        {
            {147f, new Vector3[] {
                new Vector3(37f, 28f, 65f),
                new Vector3(37f, 11f, 65f)
            }},
            {214f, new Vector3[] {
                new Vector3(37f, 13f, 61f),
                new Vector3(15f, 11f, 61f)
            }},
            {360f, new Vector3[] {
                new Vector3(88f, -20f, 73f),
                new Vector3(102f, 1f, 73f)
            }}
        };
    }

    /// <summary>
    /// Returns eleven ids, "1" to "11". The initializer wraps over two source lines but still
    /// builds one array.
    /// </summary>
    public override string[] ListNewObjDatas()
    {
        return new string[] {"1","2","3","4","5","6","7","8","9"
        ,"10","11"};
    }

    /// <summary>
    /// The outer key is a source Wuping, and each inner dictionary maps a product to a float.
    /// TreeB2's values are ten times Planting's for Grass, Spider and Butterfly2 (0.1 versus 0.01,
    /// 0.05 versus 0.005, 0.1 versus 0.01).
    /// </summary>
    public override Dictionary<Wuping, Dictionary<Wuping, float>> ListPlantsSeedCome()
    {
        return new Dictionary<Wuping, Dictionary<Wuping, float>>
        {
            {
                Wuping.Planting,
                new Dictionary<Wuping, float>
                {
                    { Wuping.Grass, 0.01f },
                    { Wuping.Spider, 0.005f },
                    { Wuping.Butterfly2, 0.01f }
                }
            },
            {
                Wuping.TreeB,
                new Dictionary<Wuping, float>
                {
                    { Wuping.Grass, 0.1f },
                    { Wuping.Insect, 0.1f }
                }
            },
            {
                Wuping.TreeB2,
                new Dictionary<Wuping, float>
                {
                    { Wuping.Grass, 0.1f },
                    { Wuping.Spider, 0.05f },
                    { Wuping.Butterfly2, 0.1f }
                }
            }
        };
    }

    /// <summary>
    /// Keys 0 to 6, 8 and 12 are present; 7, 9, 10 and 11 have no entry, so TryGetValue returns
    /// false for them and the indexer throws. Keys 1 and 2 both give WaterFruit, and 5 and 12 both
    /// give CyanFish.
    /// </summary>
    public override Dictionary<int, Wuping> ListCanFishingThings()
    {
        return new Dictionary<int, Wuping>
        {
            {0, Wuping.Coin },
            {2, Wuping.WaterFruit },
            {1, Wuping.WaterFruit },
            {4, Wuping.StoneFish },
            {12, Wuping.CyanFish },
            {5, Wuping.CyanFish },
            {6,Wuping.CyanShrimp },
            {8,Wuping.CyanBoxFish },
            {3,Wuping.RedFish }
        };
    }
}
