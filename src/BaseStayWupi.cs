/// <summary>
/// wupiAudio is the only field this type adds, and BeShow is its only override.
/// </summary>
public class BaseStayWupi : BaseWupi {
	// Fields
	public UnityEngine.AudioSource wupiAudio; // 0x48
	
	// Methods
	
	// RVA: 0xE6D4B4 Offset: 0xE6D4B4 VA: 0xE6D4B4 Slot: 12
	public override void BeShow(UnityEngine.Vector3 pos, float scal, string tag, int status, bool isFirstBuild) {
		base.BeShow(pos, scal, tag, status, isFirstBuild);
	}
	
	// RVA: 0xE6D5B0 Offset: 0xE6D5B0 VA: 0xE6D5B0
	public BaseStayWupi() { }
}
