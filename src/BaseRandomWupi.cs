/// <summary>
/// Overrides BeShow and BeHidden and holds two GameObjects plus an int, mainShowInt, that is set
/// per prefab.
/// </summary>
public class BaseRandomWupi : BaseWupi {
	// Fields
	public int mainShowInt; // 0x48
	public UnityEngine.GameObject mainObj; // 0x50
	public UnityEngine.GameObject otherObj; // 0x58
	
	// Methods
	
	// RVA: 0xE6CBE8 Offset: 0xE6CBE8 VA: 0xE6CBE8 Slot: 12
	public override void BeShow(UnityEngine.Vector3 pos, float scal, string tag, int status, bool isFirstBuild) { }
	
	// RVA: 0xE6CE28 Offset: 0xE6CE28 VA: 0xE6CE28 Slot: 13
	public override void BeHidden() { }
	
	// RVA: 0xE6CE54 Offset: 0xE6CE54 VA: 0xE6CE54
	public BaseRandomWupi() { }
}
