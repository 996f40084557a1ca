/// <summary>
/// Holds tag strings in mutable static fields, most equal to their field names. Sijiaoshe holds
/// "Sijiao", and PlayerLaola, PlayerRan and PlayerLaolaFalse all hold "TaskObj", the same value as
/// TaskObj, so a check against any of these four compares with the same string.
/// </summary>
public class Tags
{
	public static string Player = "Player";

	public static string Tree = "Tree";

	public static string Frog = "Frog";

	public static string Wolf = "Wolf";

	public static string Tuzi = "Tuzi";

	public static string Sijiaoshe = "Sijiao";

	public static string Bird = "Bird";

	public static string Fish = "Fish";

	public static string DaEyu = "DaEyu";

	public static string Yeya = "Yeya";

	public static string Snake = "Snake";

	public static string Floor = "Floor";

	public static string DropThing = "DropThing";

	public static string ThrowStone = "ThrowStone";

	public static string ThrowZuzi = "ThrowZuzi";

	public static string ThrowArrow = "ThrowArrow";

	public static string Water = "Water";

	public static string HurtGrass = "HurtGrass";

	public static string Fishing = "Fishing";

	public static string TaskObj = "TaskObj";

	public static string PlayerLaola = "TaskObj";

	public static string PlayerRan = "TaskObj";

	public static string PlayerLaolaFalse = "TaskObj";
}
