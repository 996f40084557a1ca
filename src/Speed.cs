/// <summary>
/// Public static, mutable speed values read program-wide. People speeds step down from
/// PeopleLaolaSpeed 1.5 through Max 1.4, PeopleSpeed 1, Min 0.7 and Slow 0.5 to VerySlow 0.3, plus
/// SlowAdd 0.2 and VerySlowAdd 0.1; the other fields each hold the value for one named type.
/// </summary>
public class Speed
{
	public static float PeopleLaolaSpeed = 1.5f;

	public static float PeopleSpeedMax = 1.4f;

	public static float PeopleSpeed = 1f;

	public static float PeopleSpeedMin = 0.7f;

	public static float PeopleSpeedSlow = 0.5f;

	public static float PeopleSpeedVerySlow = 0.3f;

	public static float PeopleSpeedSlowAdd = 0.2f;

	public static float PeopleSpeedVerySlowAdd = 0.1f;

	public static float BirdSpeed = 1f;

	public static float FrogSpeed = 1.8f;

	public static float TuziSpeed = 1.3f;

	public static float SijiaosheSpeed = 1.3f;

	public static float wolfSpeed = 1.5f;

	public static float FishSpeed = 1.8f;

	public static float StoneSpeed = 0.5f;

	public static float PangxieSpeed = 0.7f;

	public static float YezixieSpeed = 0.5f;

	public static float DaeyuSpeed = 1f;

	public static float YeyaSpeed = 1f;

	public static float XieziSpeed = 0.5f;
}
