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
