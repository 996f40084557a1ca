/// <summary>
/// Base for damaging items. SetDestory and SetStoneBroken are virtual, so subclasses may replace
/// them. Keep the SetDestory spelling when overriding or calling it.
/// </summary>
public class BaseStayHurtWupi : BaseWupi {
	// Fields
	public UnityEngine.GameObject beforeObj; // 0x48
	public UnityEngine.GameObject afterObj; // 0x50
	/// <summary>
	/// hurtNum is a float, so fractional amounts can be set per prefab.
	/// </summary>
	public float hurtNum; // 0x58
	
	// Methods
	
	// RVA: 0xE6CE5C Offset: 0xE6CE5C VA: 0xE6CE5C Slot: 12
	public override void BeShow(UnityEngine.Vector3 pos, float scal, string tag, int status, bool isFirstBuild) { }
	
	// RVA: 0xE6D130 Offset: 0xE6D130 VA: 0xE6D130 Slot: 13
	public override void BeHidden() { }
	
	// RVA: 0xE6D15C Offset: 0xE6D15C VA: 0xE6D15C
	private void OnTriggerEnter(UnityEngine.Collider collider) { }
	
	// RVA: 0xE6D390 Offset: 0xE6D390 VA: 0xE6D390 Slot: 18
	public virtual void SetDestory(bool isBig, bool collTrigger) { }
	
	// RVA: 0xE6D498 Offset: 0xE6D498 VA: 0xE6D498 Slot: 19
	public virtual void SetStoneBroken() { }
	
	// RVA: 0xE6D49C Offset: 0xE6D49C VA: 0xE6D49C
	public BaseStayHurtWupi() { }
}
