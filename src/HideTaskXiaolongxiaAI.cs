/*
 * A BaseAI subclass driven by Unity's Awake and by the fixed-step FixedUpdate, with ToMove and
 * IdleWalk as private helpers. It overrides EnterWater, OutWater, BeDanger, BeActive with a home
 * position, and BeHidden. Speed is split across speed, speedNormal and speedDanger, next to
 * dangerTime, idleWalkTime and a private centerPos. Facing is held in faceRight and set through
 * the public SetFaceRight. Visuals are a SpriteRenderer array plus a shadow, and a sphere collider
 * and a capsule collider are kept as private references.
 */
using Il2CppDummyDll;
using UnityEngine;

[Token(Token = "0x2000308")]
public class HideTaskXiaolongxiaAI : BaseAI
{
    /// <summary>
    /// Unity calls Awake once when the instance loads, before any Start. That makes it the earliest
    /// point where private references such as spCollider and caCollider can be filled.
    /// </summary>
    [Token(Token = "0x6001ABA")]
    [Address(RVA = "0x87C2D8", Offset = "0x87C2D8", VA = "0x87C2D8")]
    private void Awake()
    {
    }

    /// <summary>
    /// Runs on Unity's fixed physics step rather than once per rendered frame. Timing here follows
    /// Time.fixedDeltaTime, and it can fire zero or several times in a single frame.
    /// </summary>
    [Token(Token = "0x6001ABB")]
    [Address(RVA = "0x87C374", Offset = "0x87C374", VA = "0x87C374")]
    private void FixedUpdate()
    {
    }

    [Token(Token = "0x6001ABC")]
    [Address(RVA = "0x87C594", Offset = "0x87C594", VA = "0x87C594")]
    private void ToMove()
    {
    }

    [Token(Token = "0x6001ABD")]
    [Address(RVA = "0x87C3E4", Offset = "0x87C3E4", VA = "0x87C3E4")]
    private void IdleWalk()
    {
    }

    /// <summary>
    /// Public, so other classes can set facing directly; the result is kept in the private
    /// faceRight field.
    /// </summary>
    [Token(Token = "0x6001ABE")]
    [Address(RVA = "0x87C6BC", Offset = "0x87C6BC", VA = "0x87C6BC")]
    public void SetFaceRight(bool right)
    {
    }

    /// <summary>
    /// Uses the 3D Collider overload, so only 3D trigger contacts reach it even though the visuals
    /// are SpriteRenderers.
    /// </summary>
    [Token(Token = "0x6001ABF")]
    [Address(RVA = "0x87C718", Offset = "0x87C718", VA = "0x87C718")]
    private void OnTriggerEnter(Collider collider)
    {
    }

    [Token(Token = "0x6001AC0")]
    [Address(RVA = "0x87C888", Offset = "0x87C888", VA = "0x87C888")]
    private void OnTriggerExit(Collider collider)
    {
    }

    [Token(Token = "0x6001AC1")]
    [Address(RVA = "0x87C88C", Offset = "0x87C88C", VA = "0x87C88C", Slot = "17")]
    public override void EnterWater()
    {
    }

    [Token(Token = "0x6001AC2")]
    [Address(RVA = "0x87C934", Offset = "0x87C934", VA = "0x87C934", Slot = "18")]
    public override void OutWater()
    {
    }

    [Token(Token = "0x6001AC3")]
    [Address(RVA = "0x87C9DC", Offset = "0x87C9DC", VA = "0x87C9DC", Slot = "8")]
    public override void BeDanger()
    {
    }

    [Token(Token = "0x6001AC4")]
    [Address(RVA = "0x87C9FC", Offset = "0x87C9FC", VA = "0x87C9FC", Slot = "13")]
    public override void BeActive(Vector3 homePos)
    {
    }

    [Token(Token = "0x6001AC5")]
    [Address(RVA = "0x87CA78", Offset = "0x87CA78", VA = "0x87CA78", Slot = "14")]
    public override void BeHidden()
    {
    }

    [Token(Token = "0x6001AC6")]
    [Address(RVA = "0x87CAA0", Offset = "0x87CAA0", VA = "0x87CAA0")]
    public HideTaskXiaolongxiaAI()
    {
    }

    /// <summary>
    /// This private Vector3 starts at Vector3.zero on a new instance, because struct fields default
    /// to all zeros and nothing here sets it.
    /// </summary>
    [Token(Token = "0x4001999")]
    [FieldOffset(Offset = "0x78")]
    private Vector3 centerPos;

    /// <summary>
    /// speed, speedNormal and speedDanger are private and not serialized, so all three start at 0.
    /// Any speed the creature has comes from this class's own code, not from the Inspector.
    /// </summary>
    [Token(Token = "0x400199A")]
    [FieldOffset(Offset = "0x84")]
    private float speed;

    [Token(Token = "0x400199B")]
    [FieldOffset(Offset = "0x88")]
    private float speedNormal;

    [Token(Token = "0x400199C")]
    [FieldOffset(Offset = "0x8C")]
    private float speedDanger;

    [Token(Token = "0x400199D")]
    [FieldOffset(Offset = "0x90")]
    private float dangerTime;

    [Token(Token = "0x400199E")]
    [FieldOffset(Offset = "0x94")]
    private float idleWalkTime;

    /// <summary>
    /// moveX, moveY and distance are public floats, so they can be set in the Inspector or changed
    /// by other classes at runtime.
    /// </summary>
    [Token(Token = "0x400199F")]
    [FieldOffset(Offset = "0x98")]
    public float moveX;

    [Token(Token = "0x40019A0")]
    [FieldOffset(Offset = "0x9C")]
    public float moveY;

    [Token(Token = "0x40019A1")]
    [FieldOffset(Offset = "0xA0")]
    public float distance;

    [Token(Token = "0x40019A2")]
    [FieldOffset(Offset = "0xA4")]
    private bool faceRight;

    [Token(Token = "0x40019A3")]
    [FieldOffset(Offset = "0xA8")]
    public SpriteRenderer[] body;

    [Token(Token = "0x40019A4")]
    [FieldOffset(Offset = "0xB0")]
    public SpriteRenderer shadow;

    /// <summary>
    /// Unity leaves this private, unserialized field null; it holds a value only after this class's
    /// code assigns one, and anything using it must run after that point.
    /// </summary>
    [Token(Token = "0x40019A5")]
    [FieldOffset(Offset = "0xB8")]
    private SphereCollider spCollider;

    [Token(Token = "0x40019A6")]
    [FieldOffset(Offset = "0xC0")]
    private CapsuleCollider caCollider;

    [Token(Token = "0x40019A7")]
    [FieldOffset(Offset = "0xC8")]
    public Wuping fishType;
}
