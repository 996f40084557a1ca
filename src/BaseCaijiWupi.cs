/// <summary>
/// Base for gatherable items. It overrides LookDetail, StartCaiji and BeShow from BaseWupi and
/// reacts to trigger colliders entering and leaving.
/// </summary>
public class BaseCaijiWupi : BaseWupi {
	// Fields
	protected bool isCanCaiji; // 0x61
	protected bool startCaiji; // 0x62
	/// <summary>
	/// caijiTime, yeziBetween and yeziChange are private, so subclasses can only affect them
	/// through the methods of this class.
	/// </summary>
	private float caijiTime; // 0x64
	private float yeziBetween; // 0x68
	private bool yeziChange; // 0x6C
	public Wuping wupingName; // 0x70
	public int caijiNum; // 0x74
	/// <summary>
	/// The four need flags are independent bools, so more than one may be set on the same item.
	/// </summary>
	public bool needStoneKnife; // 0x78
	public bool needStoneAx; // 0x79
	public bool needWadiqi; // 0x7A
	public bool needHighTool; // 0x7B
	public bool isBeforeAfter; // 0x7C
	public bool isHideBefore; // 0x7D
	public UnityEngine.GameObject caijiBtn; // 0x48
	public UnityEngine.GameObject lookBtn; // 0x50
	public UnityEngine.GameObject hideBottomObj; // 0x80
	public UnityEngine.Transform bigYezi; // 0x58
	/// <summary>
	/// This renderer is paired with beforeSprite and afterSprite below. All three are public, so
	/// Unity serializes them and they are assigned per prefab.
	/// </summary>
	public UnityEngine.SpriteRenderer beforeAfterSpriteRender; // 0x88
	public UnityEngine.Sprite beforeSprite; // 0x90
	public UnityEngine.Sprite afterSprite; // 0x98
	public bool needTurnAround; // 0x60
	/// <summary>
	/// produceDiamond is private and not serialized, so it starts false on every new instance.
	/// </summary>
	private bool produceDiamond; // 0xA0
	
	// Methods
	
	// RVA: 0xE64DA4 Offset: 0xE64DA4 VA: 0xE64DA4
	private void Awake() { }
	
	// RVA: 0xE65030 Offset: 0xE65030 VA: 0xE65030 Slot: 4
	public override void LookDetail() { }
	
	// RVA: 0xE64EA4 Offset: 0xE64EA4 VA: 0xE64EA4
	private void Init(bool canCaiji) { }
	
	// RVA: 0xE650D0 Offset: 0xE650D0 VA: 0xE650D0
	private void FixedUpdate() { }
	
	// RVA: 0xE650D4 Offset: 0xE650D4 VA: 0xE650D4
	protected void BaseUpdate() { }
	
	// RVA: 0xE66318 Offset: 0xE66318 VA: 0xE66318 Slot: 5
	public override void StartCaiji() { }
	
	// RVA: 0xE6524C Offset: 0xE6524C VA: 0xE6524C
	private void EndCaiji() { }
	
	// RVA: 0xE66E24 Offset: 0xE66E24 VA: 0xE66E24
	private void OnTriggerEnter(UnityEngine.Collider collider) { }
	
	// RVA: 0xE6714C Offset: 0xE6714C VA: 0xE6714C
	private void OnTriggerExit(UnityEngine.Collider collider) { }
	
	// RVA: 0xE67214 Offset: 0xE67214 VA: 0xE67214 Slot: 12
	public override void BeShow(UnityEngine.Vector3 pos, float scal, string tag, int status, bool isFirstBuild) {
		base.BeShow(pos, scal, tag, status, isFirstBuild);
	}
	
	// RVA: 0xE6824C Offset: 0xE6824C VA: 0xE6824C
	public BaseCaijiWupi() { }
}
