/// <summary>
/// Holds string keys, each equal to its own field name, in public static fields that are neither
/// readonly nor const, so any code can reassign one and every later reader sees it.
/// </summary>
public class Anim
{
	public static string Speed = "Speed";

	public static string DoCai = "DoCai";

	public static string DoPick = "DoPick";

	public static string DoSwim = "DoSwim";

	public static string DoSleep = "DoSleep";

	public static string DoSit = "DoSit";

	public static string DoFly = "DoFly";

	public static string DoDie = "DoDie";

	public static string DoShoot = "DoShoot";

	public static string DoShooting = "DoShooting";

	public static string DoDrink = "DoDrink";

	public static string DoIdle = "DoIdle";

	public static string DoAttack = "DoAttack";

	public static string DoChuizou = "DoChuizou";
}
