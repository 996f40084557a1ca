/// <summary>
/// Public static, mutable time values for four named types, shared program-wide.
/// </summary>
public class AnimalRetTime
{
	public static float FrogTime = 1f;

	public static float TuziTime = 1.7f;

	public static float SijiaosheTime = 1.2f;

	public static float PangxieTime = 1f;
}
