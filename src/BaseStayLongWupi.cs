/// <summary>
/// Adds no members to BaseWupi. It exists only as a distinct type.
/// </summary>
public class BaseStayLongWupi : BaseWupi {
	
	// RVA: 0xE6D4AC Offset: 0xE6D4AC VA: 0xE6D4AC
	public BaseStayLongWupi() { }
}
