/// <summary>
/// Base for thrown items. It overrides LookDetail and exposes EndThrow, SetThrowTarget and PickUp
/// as public entry points.
/// </summary>
public class BaseThrowWupi : BaseWupi {
	// Fields
	public UnityEngine.SpriteRenderer[] bodySprites; // 0x48
	public UnityEngine.SpriteRenderer shadowSprite; // 0x50
	public UnityEngine.Transform targetPos; // 0x58
	/// <summary>
	/// inFloor is public, so other code can read or set it directly.
	/// </summary>
	public bool inFloor; // 0x60
	public ThrowThing throwThing; // 0x64
	
	// Methods
	
	// RVA: 0xE6D5B8 Offset: 0xE6D5B8 VA: 0xE6D5B8 Slot: 4
	public override void LookDetail() { }
	
	// RVA: 0xE6D6A4 Offset: 0xE6D6A4 VA: 0xE6D6A4
	public void EndThrow(bool inWater) { }
	
	// RVA: 0xE6D948 Offset: 0xE6D948 VA: 0xE6D948
	public void SetThrowTarget(UnityEngine.GameObject obj) { }
	
	// RVA: 0xE6DA3C Offset: 0xE6DA3C VA: 0xE6DA3C
	public void PickUp() { }
	
	// RVA: 0xE6DF18 Offset: 0xE6DF18 VA: 0xE6DF18
	private void OnTriggerEnter(UnityEngine.Collider collider) { }
	
	// RVA: 0xE6E05C Offset: 0xE6E05C VA: 0xE6E05C
	private void OnTriggerExit(UnityEngine.Collider collider) { }
	
	// RVA: 0xE6E130 Offset: 0xE6E130 VA: 0xE6E130
	public BaseThrowWupi() { }
}
