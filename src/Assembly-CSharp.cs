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
/// <summary>
/// Base for floor items with separate look, fenjie and pick buttons. It also takes part in saving
/// through its GetPlaceSave and RebuildSaveData overrides.
/// </summary>
public class BaseFloorWupi : BaseWupi {
	// Fields
	protected UnityEngine.Collider[] colliders; // 0x48
	public UnityEngine.GameObject lookBtn; // 0x50
	public UnityEngine.GameObject fenjieBtn; // 0x58
	public UnityEngine.GameObject pickBtn; // 0x60
	public BoxInput boxInput; // 0x68
	/// <summary>
	/// allSprites is public and serialized. The private renders array below is a separate field, so
	/// filling one does not fill the other.
	/// </summary>
	public UnityEngine.SpriteRenderer[] allSprites; // 0x70
	public UnityEngine.SpriteRenderer pickSprite; // 0x78
	public Wuping wupingName; // 0x80
	/// <summary>
	/// disappear and disappearTime are private state read by this class alone.
	/// </summary>
	private bool disappear; // 0x84
	private float disappearTime; // 0x88
	private UnityEngine.SpriteRenderer[] renders; // 0x90
	/// <summary>
	/// This is a separate Collider reference from the colliders array above.
	/// </summary>
	public UnityEngine.Collider floorTreeCollider; // 0x98
	
	// Methods
	
	// RVA: 0xE68284 Offset: 0xE68284 VA: 0xE68284
	private void Awake() { }
	
	// RVA: 0xE682D8 Offset: 0xE682D8 VA: 0xE682D8
	private void Start() { }
	
	// RVA: 0xE68434 Offset: 0xE68434 VA: 0xE68434
	private void Update() { }
	
	// RVA: 0xE68768 Offset: 0xE68768 VA: 0xE68768 Slot: 4
	public override void LookDetail() { }
	
	// RVA: 0xE68808 Offset: 0xE68808 VA: 0xE68808 Slot: 6
	public override void StartPick() { }
	
	// RVA: 0xE68BB4 Offset: 0xE68BB4 VA: 0xE68BB4 Slot: 7
	public override void ReadyToPut() { }
	
	// RVA: 0xE68D90 Offset: 0xE68D90 VA: 0xE68D90 Slot: 8
	public override void SureToPut() { }
	
	// RVA: 0xE691F8 Offset: 0xE691F8 VA: 0xE691F8 Slot: 9
	public override void NotToPut() { }
	
	// RVA: 0xE693E0 Offset: 0xE693E0 VA: 0xE693E0 Slot: 11
	public override bool CheckIfCanPut() {
		return default(bool);
	}
	
	// RVA: 0xE69474 Offset: 0xE69474 VA: 0xE69474
	private void OnTriggerEnter(UnityEngine.Collider collider) { }
	
	// RVA: 0xE69610 Offset: 0xE69610 VA: 0xE69610
	private void OnTriggerExit(UnityEngine.Collider collider) { }
	
	// RVA: 0xE696D0 Offset: 0xE696D0 VA: 0xE696D0
	public void FenjieToMucai() { }
	
	// RVA: 0xE6A140 Offset: 0xE6A140 VA: 0xE6A140
	public void RemoveForAnimalAttack(ref string loseSomeThing) { }
	
	// RVA: 0xE6A0D4 Offset: 0xE6A0D4 VA: 0xE6A0D4
	private System.Collections.IEnumerator FenjieEnd() { return null; }
	
	// RVA: 0xE6A3E4 Offset: 0xE6A3E4 VA: 0xE6A3E4 Slot: 14
	public override PlaceSave GetPlaceSave() {
		return null;
	}
	
	// RVA: 0xE6A51C Offset: 0xE6A51C VA: 0xE6A51C Slot: 15
	public override void RebuildSaveData(PlaceSave data) { }
	
	// RVA: 0xE6A568 Offset: 0xE6A568 VA: 0xE6A568
	public BaseFloorWupi() { }
}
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
/// <summary>
/// Adds no members to BaseWupi. It exists only as a distinct type.
/// </summary>
public class BaseStayLongWupi : BaseWupi {
	
	// RVA: 0xE6D4AC Offset: 0xE6D4AC VA: 0xE6D4AC
	public BaseStayLongWupi() { }
}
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
