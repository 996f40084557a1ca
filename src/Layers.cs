/// <summary>
/// Holds name strings in mutable static fields; six of its eight values match same-named fields in
/// Tags.
/// </summary>
public class Layers
{
	public static string Water = "Water";

	public static string Tree = "Tree";

	public static string Button = "Button";

	public static string Frog = "Frog";

	public static string Floor = "Floor";

	public static string DropThing = "DropThing";

	public static string ThrowStone = "ThrowStone";

	public static string NPC = "NPC";
}
