/// <summary>
/// Base for shaking items. shakeStart and shakeTime are private, so only Update and OnTriggerExit
/// here work on them.
/// </summary>
public class BaseMoveWupi : BaseWupi {
	// Fields
	public TweenRotation tweenRotation; // 0x48
	private bool shakeStart; // 0x50
	private float shakeTime; // 0x54
	
	// Methods
	
	// RVA: 0xE6C8D8 Offset: 0xE6C8D8 VA: 0xE6C8D8
	private void Update() { }
	
	// RVA: 0xE6C994 Offset: 0xE6C994 VA: 0xE6C994
	private void OnTriggerExit(UnityEngine.Collider collider) { }
	
	// RVA: 0xE6CA9C Offset: 0xE6CA9C VA: 0xE6CA9C
	public BaseMoveWupi() { }
}
