/*
 * Supplies one place's fixed game data by overriding the getters of BasePlace. The data covers
 * timing and health-cut curves, rain values, a sound name and a camera tint, buildable ids, trap
 * and animal zones, and which traps yield which Wuping with a per-Wuping chance. It also covers
 * the tag arrays tied to items, buildings, tools and tasks, bird point pairs, plant seed chances
 * and fishing-key mappings. Each getter except GetPeoplePos builds a new collection on every call,
 * so callers share no state through the results and may call the getters in any order. No override
 * reads another, and the only outside calls are the inherited NormalGetterList and NormalPotList
 * helpers. Zone values are kept as strings written like float literals, such as "286f"; this class
 * never converts them to numbers.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Tables that name the same Wuping, such as ListTaskCanGet and the five ListTaskCanTool*Catch
/// methods, each build their own tag array rather than sharing one. Changing Stone's tags in one
/// table leaves the other tables as they were.
/// </summary>
public class Place2 : BasePlace
{
    /// <summary>
    /// Built with the two-argument Vector3 constructor, so z is 0 and the stored point is (10, 32,
    /// 0). GetPeoplePos returns it, and because Vector3 is a struct each caller receives a copy and
    /// cannot move this stored value.
    /// </summary>
    Vector3 peoplePos = new Vector3(10f, 32f);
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

    /// <summary>
    /// Returns a constant; no field or calculation feeds it, so changing it means editing the
    /// literal.
    /// </summary>
    public override int GetYujiDay()
    {
        return 0;
    }

    /// <summary>
    /// Returns six fractions in a new array on every call, so a caller that writes into the array
    /// does not change what the next call returns. The largest is index 5 at 0.506 and the smallest
    /// is index 1 at 0.036.
    /// </summary>
    public override float[] GetDayTimeValue()
    {
        return new float[] { 0.089f, 0.036f, 0.223f, 0.128f, 0.068f, 0.506f };
    }

    /// <summary>
    /// Falls from 1 to 0 across six entries. The first drop is 0.12 (1 to 0.88) and each later drop
    /// is 0.22 (0.88, 0.66, 0.44, 0.22, 0), so index 5 is the only zero.
    /// </summary>
    public override float[] GetHeathCutValue()
    {
        return new float[] { 1f, 0.88f, 0.66f, 0.44f, 0.22f, 0f };
    }

    /// <summary>
    /// Three values, 0.3, 0.4 and 0.3, that add up to 1.0, with the middle one the largest.
    /// </summary>
    public override float[] GetRainPropity()
    {
        return new float[] { 0.3f, 0.4f, 0.3f };
    }

    /// <summary>
    /// The name is a literal string, so renaming the sound asset means editing it here.
    /// </summary>
    public override string GetSceneSound()
    {
        return "bg1";
    }

    /// <summary>
    /// Each channel divides an integer by a float literal, so the division happens in float.
    /// 75/255f is about 0.294, 187/255f about 0.733 and 96/255f about 0.376. Written as 75/255
    /// without the f, it would be integer division and give 0. Alpha divides by 210 instead of 255,
    /// so 187/210f is about 0.890.
    /// </summary>
    public override Color GetCameraColor()
    {
        return new Color(75/255f, 187/255f, 96/255f, 187/210f);
    }

    /// <summary>
    /// Holds 27 integer ids in ascending order, from 0 up to 141. A new list is made on each call,
    /// so adding to the result does not change later calls.
    /// </summary>
    public override List<int> ListObjCanBuild()
    {
        return new List<int> { 0, 2, 7, 8, 9, 10, 11, 13, 14, 15, 16, 20, 23, 25, 26, 89, 104, 106, 107, 111, 121, 123, 130, 133, 136, 138, 141 };
    }

    /// <summary>
    /// Filled through the indexer rather than a collection initializer. If a key were assigned
    /// twice, the last value would silently win instead of throwing, unlike the initializer-built
    /// tables further down.
    /// </summary>
    public override Dictionary<BuildThing, string[]> ListTrapZone()
    {
        Dictionary<BuildThing, string[]> zones = new Dictionary<BuildThing, string[]>();
        // Each value is a two-string array. Most second entries are "0f"; only TongjingTrap,
        // SoilChameleon, MapleChameleon, RabbitTrap and IceTrap have a negative or nonzero second
        // value.
        zones[BuildThing.TongjingTrap] = new string[] { "286f", "-70f" };
        zones[BuildThing.SoilChameleon] = new string[] { "283f", "-56f" };
        zones[BuildThing.BirdTrap2] = new string[] { "203f", "0f" };
        zones[BuildThing.FishingBoat3] = new string[] { "258f", "0f" };
        zones[BuildThing.BirdTrap] = new string[] { "207f", "0f" };
        zones[BuildThing.BigFlamingoTrap] = new string[] { "294f", "0f" };
        zones[BuildThing.SmallFrogTrap] = new string[] { "257f", "0f" };
        zones[BuildThing.WaterFlowerTrap] = new string[] { "256f", "0f" };
        zones[BuildThing.FishingHutTrap] = new string[] { "235f", "0f" };
        zones[BuildThing.FishingBoat2] = new string[] { "223f", "0f" };
        zones[BuildThing.IceFishingHut] = new string[] { "260f", "0f" };
        zones[BuildThing.StoneFish1] = new string[] { "250f", "0f" };
        zones[BuildThing.StoneShoreFlower] = new string[] { "210f", "0f" };
        zones[BuildThing.StoneSand] = new string[] { "230f", "0f" };
        // MapleChameleon, MapleSnakeTrap, RabbitTrap and FishingHut all start with "214f".
        // MapleSnakeTrap and FishingHut have identical arrays, and the other two differ only in
        // the second entry (-59f versus -60f).
        zones[BuildThing.MapleChameleon] = new string[] { "214f", "-59f" };
        zones[BuildThing.MapleSnakeTrap] = new string[] { "214f", "0f" };
        zones[BuildThing.RabbitTrap] = new string[] { "214f", "-60f" };
        zones[BuildThing.FishingHut] = new string[] { "214f", "0f" };
        zones[BuildThing.ToadTrap] = new string[] { "222f", "0f" };
        zones[BuildThing.FishingBoat] = new string[] { "203f", "0f" };
        zones[BuildThing.IceTrap] = new string[] { "258f", "-70f" };
        zones[BuildThing.SnowRabbitTrap] = new string[] { "290f", "0f" };
        zones[BuildThing.PigeonTrap] = new string[] { "215f", "0f" };
        zones[BuildThing.RainbowTrap] = new string[] { "203f", "0f" };
        return zones;
    }

    /// <summary>
    /// Built with a collection initializer, which calls Add for each entry, so a repeated Wuping
    /// key would throw ArgumentException when this method runs. Each value holds four strings:
    /// across all entries the third stays between 95f and 98f, and the fourth between 150f (Shrimp)
    /// and 185f.
    /// </summary>
    public override Dictionary<Wuping, string[]> ListAnimalZone()
    {
        return new Dictionary<Wuping, string[]>
        {
            { Wuping.Rainbow, new string[] { "207f", "22f", "96f", "181f" } },
            { Wuping.Firefly, new string[] { "207f", "22f", "96f", "181f" } },
            { Wuping.SmallFish, new string[] { "258f", "15f", "96f", "181f" } },
            { Wuping.CoolFeeling, new string[] { "211f", "35f", "95f", "180f" } },
            { Wuping.Newt, new string[] { "213f", "40f", "96f", "185f" } },
            { Wuping.Eagle, new string[] { "207f", "20f", "96f", "180f" } },
            { Wuping.Flamingo, new string[] { "207f", "20f", "95f", "180f" } },
            { Wuping.Pigeon, new string[] { "207f", "20f", "96f", "179f" } },
            { Wuping.Mouse, new string[] { "221f", "37f", "96f", "181f" } },
            { Wuping.Apricot, new string[] { "235f", "50f", "95f", "181f" } },
            { Wuping.Spider, new string[] { "206f", "36f", "96f", "183f" } },
            { Wuping.RedFish, new string[] { "205f", "10f", "96f", "183f" } },
            { Wuping.Peach, new string[] { "222f", "34f", "95f", "178f" } },
            { Wuping.Ostrich, new string[] { "207f", "10f", "96f", "180f" } },
            { Wuping.Canary, new string[] { "206f", "20f", "96f", "176f" } },
            { Wuping.Rabbit, new string[] { "251f", "47f", "98f", "176f" } },
            { Wuping.GoldFish, new string[] { "208f", "25f", "95f", "181f" } },
            { Wuping.FreshBird, new string[] { "206f", "33f", "96f", "182f" } },
            { Wuping.Swallow, new string[] { "205f", "27f", "96f", "182f" } },
            { Wuping.MapleChameleon, new string[] { "213f", "44f", "96f", "183f" } },
            { Wuping.Emu, new string[] { "207f", "10f", "96f", "184f" } },
            { Wuping.Snake, new string[] { "220f", "47f", "96f", "181f" } },
            { Wuping.Toad, new string[] { "223f", "37f", "98f", "177f" } },
            { Wuping.Shrimp, new string[] { "205f", "10f", "95f", "150f" } },
            { Wuping.Honey, new string[] { "221f", "54f", "96f", "179f" } },
            { Wuping.IceBird, new string[] { "259f", "35f", "96f", "183f" } },
            { Wuping.Crab, new string[] { "208f", "31f", "95f", "180f" } },
            { Wuping.BigFish, new string[] { "257f", "10f", "98f", "184f" } },
            { Wuping.Coconut, new string[] { "264f", "36f", "95f", "182f" } },
            { Wuping.Sparrow, new string[] { "206f", "27f", "96f", "180f" } },
            { Wuping.Carp, new string[] { "250f", "20f", "95f", "181f" } },
            { Wuping.Butterfly, new string[] { "208f", "47f", "96f", "180f" } },
            { Wuping.Chameleon, new string[] { "283f", "38f", "95f", "179f" } },
            { Wuping.Wolf, new string[] { "256f", "36f", "95f", "180f" } },
            { Wuping.IceBone, new string[] { "215f", "32f", "95f", "181f" } },
            { Wuping.Bone, new string[] { "215f", "35f", "95f", "180f" } },
            { Wuping.RedFlame, new string[] { "214f", "30f", "96f", "185f" } },
            { Wuping.Lizard, new string[] { "294f", "43f", "96f", "182f" } },
            { Wuping.Monkey, new string[] { "282f", "36f", "96f", "184f" } },
            { Wuping.ToadHouse, new string[] { "230f", "37f", "96f", "175f" } }
        };
    }

    /// <summary>
    /// Maps each trap to the Wuping it can yield. FishingBoat, FishingBoat2 and FishingBoat3 all
    /// list Shrimp, SmallFish, Carp and Butterfly in the same order. StoneFish1, StoneSand and
    /// FishingHut all list FreshBird and Swallow. Each entry is still its own array, so editing one
    /// leaves the others unchanged.
    /// </summary>
    public override Dictionary<BuildThing, Wuping[]> ListTrap2Wuping()
    {
        Dictionary<BuildThing, Wuping[]> catches = new Dictionary<BuildThing, Wuping[]>();
        // Indexer assignment, as in ListTrapZone, so a repeated trap key would overwrite the
        // earlier array without an error.
        catches[BuildThing.BirdTrap2] = new Wuping[]
        {
            Wuping.Pigeon, Wuping.Flamingo, Wuping.Eagle, Wuping.Newt, Wuping.Coconut
        };
        catches[BuildThing.FishingBoat3] = new Wuping[]
        {
            Wuping.Shrimp,  Wuping.SmallFish, Wuping.Carp, Wuping.Butterfly
        };
        catches[BuildThing.BirdTrap] = new Wuping[]
        {
            Wuping.Rainbow
        };
        catches[BuildThing.BigFlamingoTrap] = new Wuping[]
        {
            Wuping.Lizard
        };
        catches[BuildThing.WaterFlowerTrap] = new Wuping[]
        {
            Wuping.Crab,  Wuping.BigFish
        };
        catches[BuildThing.FishingHutTrap] = new Wuping[]
        {
            Wuping.Monkey
        };
        catches[BuildThing.FishingBoat2] = new Wuping[]
        {
            Wuping.Shrimp,  Wuping.SmallFish, Wuping.Carp, Wuping.Butterfly
        };
        catches[BuildThing.IceFishingHut] = new Wuping[]
        {
            Wuping.Firefly,  Wuping.Rainbow
        };
        catches[BuildThing.StoneFish1] = new Wuping[]
        {
            Wuping.FreshBird, Wuping.Swallow
        };
        catches[BuildThing.StoneShoreFlower] = new Wuping[]
        {
            Wuping.CoolFeeling, Wuping.Emu
        };
        catches[BuildThing.StoneSand] = new Wuping[]
        {
            Wuping.FreshBird,Wuping.Swallow
        };
        catches[BuildThing.MapleChameleon] = new Wuping[]
        {
            Wuping.MapleChameleon
        };
        catches[BuildThing.MapleSnakeTrap] = new Wuping[]
        {
            Wuping.Honey, Wuping.Snake
        };
        catches[BuildThing.RabbitTrap] = new Wuping[]
        {
            Wuping.Rabbit
        };
        catches[BuildThing.FishingHut] = new Wuping[]
        {
            Wuping.FreshBird,Wuping.Swallow
        };
        catches[BuildThing.ToadTrap] = new Wuping[]
        {
            Wuping.GoldFish,Wuping.Toad
        };
        catches[BuildThing.TongjingTrap] = new Wuping[]
        {
            Wuping.Chameleon
        };
        catches[BuildThing.FishingBoat] = new Wuping[]
        {
            Wuping.Shrimp,Wuping.SmallFish, Wuping.Carp, Wuping.Butterfly
        };
        catches[BuildThing.SnowRabbitTrap] = new Wuping[]
        {
            Wuping.Rabbit, Wuping.Wolf
        };
        catches[BuildThing.PigeonTrap] = new Wuping[]
        {
            Wuping.MapleChameleon
        };
        catches[BuildThing.RainbowTrap] = new Wuping[]
        {
            Wuping.Rainbow,Wuping.Firefly
        };
        return catches;
    }

    /// <summary>
    /// Chances are keyed by Wuping, not by trap, so Shrimp gets 0.2 whichever of the three boat
    /// traps lists it. Values run from 0.05 (Monkey) to 0.95 (Newt). Rainbow and some other trap
    /// catches have no key here, and the Dictionary indexer throws KeyNotFoundException for a
    /// missing key.
    /// </summary>
    public override Dictionary<Wuping, float> ListTrapWupingCatchProbability()
    {
        return new Dictionary<Wuping, float>
        {
            { Wuping.Pigeon, 0.15f },
            { Wuping.Flamingo, 0.2f },
            { Wuping.Eagle, 0.1f },
            { Wuping.Newt, 0.95f },
            { Wuping.Coconut, 0.3f },
            { Wuping.Shrimp, 0.2f },
            { Wuping.SmallFish, 0.15f },
            { Wuping.Carp, 0.25f },
            { Wuping.Butterfly, 0.3f },
            { Wuping.Lizard, 0.1f },
            { Wuping.Crab, 0.45f },
            { Wuping.BigFish, 0.35f },
            { Wuping.Honey, 0.3f },
            { Wuping.Rabbit, 0.15f },
            { Wuping.Monkey, 0.05f },
            { Wuping.Box, 0.25f }
        };
    }

    /// <summary>
    /// The list keeps its written order. Spider, Grass, Planting, DogTooth, Stone, Ostrich, Emu and
    /// Mouse also have tags in ListTaskCanGet, while Bantyk, Firefly, Rainbow and Coconut do not.
    /// </summary>
    public override List<Wuping> ListCouldFindWupings()
    {
        return new List<Wuping>
        {
            Wuping.Bantyk, Wuping.Spider, Wuping.Grass,
            Wuping.Planting, Wuping.DogTooth, Wuping.Stone,
            Wuping.Firefly, Wuping.Rainbow, Wuping.Coconut,
            Wuping.Ostrich, Wuping.Emu, Wuping.Mouse
        };
    }

    /// <summary>
    /// Maps each Wuping to a short array of tag strings. Getter1 and Getter2 take their arrays from
    /// the inherited NormalGetterList(), which is called once for each of those two keys every time
    /// this method runs.
    /// </summary>
    public override Dictionary<Wuping, string[]> ListTaskCanGet()
    {
        return new Dictionary<Wuping, string[]>
        {
            { Wuping.Spider,new string[]{"food", "decorate", "herb"} },
            { Wuping.Grass,new string[]{"food", "herb", "build"} },
            { Wuping.Planting,new string[]{"food", "herb"} },
            { Wuping.Butterfly,new string[]{"herb"} },
            { Wuping.DogTooth,new string[]{"food", "herb", "decorate"} },
            { Wuping.Stone,new string[]{"food", "decorate", "herb", "build"} },
            { Wuping.Ostrich,new string[]{"food", "seed"} },
            { Wuping.Emu,new string[]{"herb"} },
            { Wuping.Mouse,new string[]{"food", "herb"} },
            { Wuping.Getter1,NormalGetterList() },
            { Wuping.Getter2,NormalGetterList() }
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
    /// Several builds share a tag set. FlowerPottery, FlowerGuan and FlowerBigvase carry only
    /// "flower". FreezeCabinet, Statue and Tomb carry only "stoneBuild". Bin and ToolBox carry
    /// "work", Hut and DryRack carry "woodBuild", and BambooGate and BambooDoor carry "wood".
    /// </summary>
    public override Dictionary<BuildThing, string[]> ListTaskCanBuild()
    {
        return new Dictionary<BuildThing, string[]>
        {
            { BuildThing.Table, new string[] { "food" } },
            { BuildThing.Pottery, new string[] { "dish" } },
            { BuildThing.Cupboard, new string[] { "food", "herb" } },
            { BuildThing.Wall, new string[] { "shellBuild", "rock" } },
            { BuildThing.House, new string[] { "treeA", "sand" } },
            { BuildThing.Trunk, new string[] { "decorate" } },
            { BuildThing.FreezeCabinet, new string[] { "stoneBuild" } },
            { BuildThing.Well, new string[] { "shellBuild", "food" } },
            { BuildThing.DecorateShow, new string[] { "monkey" } },
            { BuildThing.Stool, new string[] { "herb" } },
            { BuildThing.Bin, new string[] { "work" } },
            { BuildThing.ShellTool, new string[] { "shellBuild" } },
            { BuildThing.ToolBox, new string[] { "work" } },
            { BuildThing.Door, new string[] { "woodBuild", "stick"} },
            { BuildThing.StoneFurnace,new string[] { "rock", "stoneBuild" } },
            { BuildThing.Furnace, new string[] { "honey", "rock" } },
            { BuildThing.FlowerPottery, new string[] { "flower" } },
            { BuildThing.Tube, new string[] { "stick" } },
            { BuildThing.FlowerGuan, new string[] { "flower" } },
            { BuildThing.FlowerBigvase,new string[] { "flower" } },
            { BuildThing.Lamp,new string[] { "shellBuild" } },
            { BuildThing.Hut,new string[] { "woodBuild" } },
            { BuildThing.DryRack, new string[] { "woodBuild" } },
            { BuildThing.Jewel, new string[] { "sand" } },
            { BuildThing.Torch, new string[] { "stick", "flower" } },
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
    /// Ostrich, Stone, SmallFish, Grass, Crab and Planting appear with the same tags in all five
    /// tool tables, and Stone's tags also match its ListTaskCanGet entry. This table adds Emu and
    /// Install to that shared core.
    /// </summary>
    public override Dictionary<Wuping, string[]> ListTaskCanToolStoneCatch()
    {
        return new Dictionary<Wuping, string[]>
        {
            { Wuping.Ostrich, new string[]{"food", "seed"} },
            { Wuping.Emu, new string[]{"herb"} },
            { Wuping.Install,new string[]{"decorate", "build"} },
            { Wuping.Stone,new string[]{"food", "decorate", "herb", "build"} },
            { Wuping.SmallFish,new string[]{"fish"} },
            { Wuping.Grass,new string[]{"food", "herb", "build"} },
            { Wuping.Crab,new string[]{"food", "decorate"} },
            { Wuping.Planting, new string[]{"food", "herb"} }
        };
    }

    /// <summary>
    /// Holds the same entries as the stone-tool table plus Mouse, tagged "food" and "herb".
    /// </summary>
    public override Dictionary<Wuping, string[]> ListTaskCanToolZhuchaCatch()
    {
        return new Dictionary<Wuping, string[]>
        {
            { Wuping.Ostrich,new string[]{"food", "seed"} },
            { Wuping.Emu,new string[]{"herb"} },
            { Wuping.Mouse,new string[]{"food", "herb"} },
            { Wuping.Install, new string[]{"decorate", "build"} },
            { Wuping.Stone,new string[]{"food", "decorate", "herb", "build"} },
            { Wuping.SmallFish,new string[]{"fish"} },
            { Wuping.Grass,new string[]{"food", "herb", "build"} },
            { Wuping.Crab,new string[]{"food", "decorate"} },
            { Wuping.Planting, new string[]{"food", "herb"} }
        };
    }

    /// <summary>
    /// Same as the stone-tool table, except that Butterfly ("herb") replaces Emu.
    /// </summary>
    public override Dictionary<Wuping, string[]> ListTaskCanToolBaozhuCatch()
    {
        return new Dictionary<Wuping, string[]>
        {
            { Wuping.Ostrich,new string[]{"food", "seed"} },
            { Wuping.Butterfly,new string[]{"herb"} },
            { Wuping.Install,new string[]{"decorate", "build"} },
            { Wuping.Stone,new string[]{"food", "decorate", "herb", "build"} },
            { Wuping.SmallFish,new string[]{"fish"} },
            { Wuping.Grass, new string[]{"food", "herb", "build"} },
            { Wuping.Crab,new string[]{"food", "decorate"} },
            { Wuping.Planting,new string[]{"food", "herb"} }
        };
    }

    /// <summary>
    /// Same as the stone-tool table, except that Bantyk ("decorate", "work") replaces Install.
    /// </summary>
    public override Dictionary<Wuping, string[]> ListTaskCanToolGongCatch()
    {
        return new Dictionary<Wuping, string[]>
        {
            { Wuping.Ostrich,new string[]{"food", "seed"} },
            { Wuping.Emu, new string[]{"herb"} },
            { Wuping.Bantyk,new string[]{"decorate", "work"} },
            { Wuping.Stone,new string[]{"food", "decorate", "herb", "build"} },
            { Wuping.SmallFish,new string[]{"fish"} },
            { Wuping.Grass, new string[]{"food", "herb", "build"} },
            { Wuping.Crab,new string[]{"food", "decorate"} },
            { Wuping.Planting,new string[]{"food", "herb"} }
        };
    }

    /// <summary>
    /// Contains the gong table plus Mouse ("food", "herb") and Honey ("honey"), giving ten keys,
    /// the most of the five tool tables.
    /// </summary>
    public override Dictionary<Wuping, string[]> ListTaskCanToolTrapCatch()
    {
        return new Dictionary<Wuping, string[]>
        {
            { Wuping.Ostrich,new string[]{"food", "seed"} },
            { Wuping.Emu, new string[]{"herb"} },
            { Wuping.Mouse, new string[]{"food", "herb"} },
            { Wuping.Bantyk, new string[]{"decorate", "work"} },
            { Wuping.Stone, new string[]{"food", "decorate", "herb", "build"} },
            { Wuping.SmallFish, new string[]{"fish"} },
            { Wuping.Grass, new string[]{"food", "herb", "build"} },
            { Wuping.Crab, new string[]{"food", "decorate"} },
            { Wuping.Planting, new string[]{"food", "herb"} },
            { Wuping.Honey, new string[]{"honey"} }
        };
    }

    /// <summary>
    /// Honey and Rabbit carry the same two tags. Honey also appears in the trap-tool table and in
    /// ListTrapWupingCatchProbability.
    /// </summary>
    public override Dictionary<Wuping, string[]> ListTaskCanFight()
    {
        return new Dictionary<Wuping, string[]>
        {
            { Wuping.Honey, new string[] {"attack", "trainBox"} },
            { Wuping.Rabbit, new string[] { "attack", "trainBox" } }
        };
    }

    /// <summary>
    /// In every entry the second string is the first with "2" appended, such as "work" and "work2".
    /// </summary>
    public override Dictionary<TaskType, string[]> ListOtherTasks()
    {
        return new Dictionary<TaskType, string[]>
        {
            { TaskType.DecorateShow,new string[]{"decorate","decorate2" } },
            { TaskType.ToBurntreeA, new string[]{"lightTree", "lightTree2" } },
            { TaskType.GiveGift, new string[]{"giveGift", "giveGift2" } },
            { TaskType.HitStone, new string[]{"changeThing", "changeThing2" } },
            { TaskType.Yuji, new string[]{"yujiTime", "yujiTime2" } },
            { TaskType.Work, new string[]{ "work","work2"} }
        };
    }
    /// <summary>
    /// Holds 21 Wuping with no repeats. A List keeps insertion order, so a caller indexing into it
    /// sees the order written here.
    /// </summary>
    public override List<Wuping> ListBaoxiangWupings()
    {
        return new List<Wuping>
        {
            Wuping.Pigeon, Wuping.Flamingo, Wuping.Eagle,Wuping.Newt,
            Wuping.Shrimp, Wuping.SmallFish, Wuping.Carp, Wuping.Butterfly,
            Wuping.Lizard, Wuping.Crab,Wuping.Monkey, Wuping.BigFish,
            Wuping.Honey, Wuping.Rabbit,Wuping.Wolf, Wuping.Firefly,
            Wuping.Rainbow, Wuping.FreshBird, Wuping.Swallow,
            Wuping.Coconut, Wuping.Emu
        };
    }

    /// <summary>
    /// Returns the stored field; see peoplePos for its value.
    /// </summary>
    public override Vector3 GetPeoplePos()
    {
        return peoplePos;
    }

    /// <summary>
    /// Keys are floats, so a lookup matches only an exactly equal value: 270f finds the first pair,
    /// but a computed 269.99994f would not. For key 270 the two points share x 209 and z 37 and
    /// differ only in y (21 versus 2). For key 178 they share y 23 and z 37 and differ in x (227
    /// versus 192).
    /// </summary>
    public override Dictionary<float, Vector3[]> ListBirdPoints()
    {
        return new Dictionary<float, Vector3[]>
        {
            { 270f, new Vector3[] {
                new Vector3(209f, 21f, 37f),
                new Vector3(209f, 2f, 37f)
            } },
            { 178f, new Vector3[] {
                new Vector3(227f, 23f, 37f),
                new Vector3(192f, 23f, 37f)
            } },
            { 360f, new Vector3[] {
                new Vector3(215f, -26f, 37f),
                new Vector3(245f, -8f, 37f)
            } }
        };
    }

    /// <summary>
    /// Returns three ids as the strings "1" to "3", in a new array on each call.
    /// </summary>
    public override string[] ListNewObjDatas()
    {
        return new string[] { "1", "2", "3" };
    }

    /// <summary>
    /// The outer key is a source Wuping, and each inner dictionary maps what that source can
    /// produce to a float. The values differ between sources by a factor of ten: Planting gives
    /// Grass 0.01 and Spider 0.005, while TreeB2 gives Grass 0.1 and Spider 0.05.
    /// </summary>
    public override Dictionary<Wuping, Dictionary<Wuping, float>> ListPlantsSeedCome()
    {
        return new Dictionary<Wuping, Dictionary<Wuping, float>>
        {
            { Wuping.Planting, new Dictionary<Wuping, float>
            {
                { Wuping.Grass, 0.01f },
                { Wuping.Spider, 0.005f },
                { Wuping.Butterfly, 0.01f }
            }},
            { Wuping.TreeB, new Dictionary<Wuping, float>
            {
                { Wuping.Grass, 0.1f },
                { Wuping.Insect, 0.1f }
            }},
            { Wuping.TreeB2, new Dictionary<Wuping, float>
            {
                { Wuping.Grass, 0.1f },
                { Wuping.Spider, 0.05f },
                { Wuping.Butterfly, 0.1f }
            }}
        };
    }

    /// <summary>
    /// The integer keys are sparse and written out of order, which Dictionary lookup ignores. Keys
    /// 2 and 99 both yield WaterFruit, so two keys can share one result. A key with no entry, such
    /// as 1 or 3, makes TryGetValue return false, and the indexer throws.
    /// </summary>
    public override Dictionary<int, Wuping> ListCanFishingThings()
    {
        return new Dictionary<int, Wuping>
        {
            { 0, Wuping.Coin },
            { 2, Wuping.WaterFruit },
            { 99, Wuping.WaterFruit },
            { 12, Wuping.Cu },
            { 5, Wuping.MudFish },
            { 6, Wuping.MudShrimp },
            { 9, Wuping.YellowFish },
            { 13, Wuping.Stone }
        };
    }
}
