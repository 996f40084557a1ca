/// <summary>
/// Four change kinds, numbered from ShiwuChange at 0 to HealthChange at 3.
/// </summary>
public enum TinengChange
{
		ShiwuChange,
		WaterChange,
		TiliChange,
		HealthChange
}
