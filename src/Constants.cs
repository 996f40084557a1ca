/*
 * Holds game-wide settings and lookup tables as public static fields shared by every caller, with
 * no instance state. Scalars such as gravity and the danger caps have fixed starting values, while
 * most item and scene tables start null and must be filled before use. Only familyScene and
 * sceneHideTaskMap are built at load time, and since no field is readonly or const, any code can
 * replace or change them, with every reader seeing the change.
 */
using System.Collections.Generic;

public class Constants
{
	public static string HttpUrl = "";

	/// <summary>
	/// Display text only; nothing here links it to the integer VersionCurrent, so changing one
	/// leaves the other as it was.
	/// </summary>
	public static string VersionName = "2.6.3";

	/// <summary>
	/// Declared without initializers, every field from here through Version2_3 holds 0 until
	/// assigned, unlike VersionCurrent below, which starts at 337.
	/// </summary>
	public static int Version1_0;

	public static int Version1_1;

	public static int Version1_3;

	public static int Version1_3_2;

	public static int Version1_4;

	public static int Version1_4_2;

	public static int Version1_5;

	public static int Version1_5_1;

	public static int Version1_6;

	public static int Version1_7;

	public static int Version1_8;

	public static int Version1_9;

	public static int Version2_0;

	public static int Version2_0_1;

	public static int Version2_0_4;

	public static int Version2_1;

	public static int Version2_1_2;

	public static int Version2_2;

	public static int Version2_3;

	public static int VersionCurrent = 337;

	/// <summary>
	/// Starts as GooglePlay, but as a plain static field it can be changed at run time.
	/// </summary>
	public static AndroidFrom androidFrom = AndroidFrom.GooglePlay;

	public static float Gravity = 5f;

	public static float MyPower = 10f;

	/// <summary>
	/// Food caps by kind: fruit starts at 2, twice the meat and Co3 caps of 1.
	/// </summary>
	public static float FoodMeatMax = 1f;

	public static float FoodFruitMax = 2f;

	public static float FoodCo3Max = 1f;

	/// <summary>
	/// shiwuDangerMax and waterDangerMax both start at 60 while healthDangerMax starts at 100; each
	/// is a separate field, so editing one leaves the others unchanged.
	/// </summary>
	public static float shiwuDangerMax = 60f;

	public static float waterDangerMax = 60f;

	public static float healthDangerMax = 100f;

	public static int SeedWaterXishu = 2;

	public static string QQGroupNumber = "123456789";

	/// <summary>
	/// The lists and dictionaries below that are declared without initializers stay null until
	/// something fills them, so reading one before then throws.
	/// </summary>
	public static List<Wuping> ranFoods;

	public static List<Wuping> homeMeats;

	public static List<Wuping> needFire;

	public static List<Wuping> canEat;

	public static List<Wuping> meatFood;

	public static List<Wuping> co3Food;

	public static List<Wuping> fruitFood;

	public static List<Wuping> notInFood;

	public static List<Wuping> cantDelete;

	public static List<Wuping> cantStore;

	public static List<Wuping> canDuanzao;

	public static List<Wuping> canRead;

	public static Dictionary<int, string[]> sceneInfoMap;

	public static Dictionary<int, string> sceneDituMap;

	/// <summary>
	/// The levels where the companion and her child come along.
	/// </summary>
	public static List<int> familyScene = new List<int> { 6, 7 };

	public static Dictionary<int, int> sceneBuyMap;

	public static Dictionary<int, int[]> sceneNeedFinishMap;

	public static Dictionary<int, float[]> sceneDituWHMap;

	public static Dictionary<int, int> sceneMainTaskDayMap;

	/// <summary>
	/// Only scenes 1, 3 and 4 have entries, two hidden tasks each; reading sceneHideTaskMap[2]
	/// through the indexer throws KeyNotFoundException, so other scene numbers need TryGetValue or
	/// ContainsKey first.
	/// </summary>
	public static Dictionary<int, HideTask[]> sceneHideTaskMap = new Dictionary<int, HideTask[]>
	{
		{ 1, new HideTask[] { HideTask.HelpChuansanjia, HideTask.StrangeStone } },
		{ 3, new HideTask[] { HideTask.DibaoTianxing, HideTask.Gouyu } },
		{ 4, new HideTask[] { HideTask.Odin, HideTask.HelpOldMan } }
	};

	public static Dictionary<int, string[]> scenePerfectJiangliMap;

	public static Dictionary<Wuping, float[]> foodParam;

	public static Dictionary<Wuping, Wuping> cookMap;

	public static Dictionary<Wuping, string> traps;

	public static Dictionary<Wuping, BuildThing> trapBuildMap;

	public static Dictionary<BuildThing, Wuping> stayBuildMap;

	public static Dictionary<Wuping, float[]> cookFoodTypeMap;

	public static Dictionary<Wuping, string> seedPrefab;

	public static Dictionary<Wuping, NituType> seedDitu;

	/// <summary>
	/// seedLife and seedDeadKanfa nest a second map under each seed, so a lookup takes two keys,
	/// the seed and then an int, and a missing key at either level throws from the indexer.
	/// </summary>
	public static Dictionary<Wuping, Dictionary<int, int>> seedLife;

	public static Dictionary<Wuping, Dictionary<int, int>> seedDeadKanfa;

	public static Dictionary<Wuping, int> seedPickDay;

	public static Dictionary<Wuping, int> seedLoopPickTarget;

	public static Dictionary<Wuping, int> seedWormDay;

	public static Dictionary<Wuping, int> seedHealthValue;

	public static Dictionary<Wuping, int> seedWaterDay;

	public static Dictionary<Wuping, string> otherPuts;

	public static Dictionary<Wuping, string> waterPuts;

	public static Dictionary<BuildThing, string> builds;

	public static Dictionary<Wuping, string> floorAnimal;

	public static List<Wuping> middleAnimal;

	public static Dictionary<Wuping, Dictionary<Wuping, int>> needKill;

	public static Dictionary<Wuping, Dictionary<Wuping, float>> needOpen;

	public static Dictionary<Wuping, Wuping> boxMap;

	public static Dictionary<Wuping, Wuping> boxPondMap;

	public static Dictionary<Wuping, Wuping> boxSeaMap;

	public static Dictionary<Wuping, Wuping> boxDuMap;

	public static Dictionary<Wuping, Wuping> boxDirtyMap;

	public static Dictionary<Wuping, Wuping> boxGuolvMap;

	public static Dictionary<Wuping, Clothes> clothesMap;

	public static Dictionary<Wuping, int> clothesMapDay;

	public static Dictionary<Wuping, float> sharpBoneGetPro;

	public static List<BuildThing> clothesBuild;
}
