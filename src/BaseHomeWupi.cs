/// <summary>
/// Base for animal homes. It holds a BaseAI, a home Transform, an Animals value and a BaseHome, and
/// overrides both BeShow and BeHidden.
/// </summary>
public class BaseHomeWupi : BaseWupi {
	// Fields
	public BaseAI baseAI; // 0x48
	public UnityEngine.Transform home; // 0x50
	public Animals animal; // 0x58
	public BaseHome baseHome; // 0x60
	
	// Methods
	
	// RVA: 0xE6A580 Offset: 0xE6A580 VA: 0xE6A580
	private void Start() { }
	
	// RVA: 0xE6A6D0 Offset: 0xE6A6D0 VA: 0xE6A6D0 Slot: 12
	public override void BeShow(UnityEngine.Vector3 pos, float scal, string tag, int status, bool isFirstBuild) {
		base.BeShow(pos, scal, tag, status, isFirstBuild);
		this.baseAI.BeActive(this.home.position);
	}
	
	// RVA: 0xE6BDD4 Offset: 0xE6BDD4 VA: 0xE6BDD4 Slot: 13
	public override void BeHidden() {
		base.BeHidden();
		this.baseAI.BeHidden();
	}
	
	// RVA: 0xE6BE94 Offset: 0xE6BE94 VA: 0xE6BE94
	public void SetAnimalAttack() { }
	
	// RVA: 0xE6BF1C Offset: 0xE6BF1C VA: 0xE6BF1C
	public void SetAnimalAttackReady() { }
	
	// RVA: 0xE6C004 Offset: 0xE6C004 VA: 0xE6C004
	public void SetAnimalAttackStart(float time, string hTag) { }
	
	// RVA: 0xE6C13C Offset: 0xE6C13C VA: 0xE6C13C
	public BaseHomeWupi() { }
}
