/*
 * Has the same shape as the leaf entity: a BaseAI subclass with BeDie and ToolDisappear overrides
 * and a public HideTaskOdinLevel1 reference.
 */
using Il2CppDummyDll;

[Token(Token = "0x200030E")]
public class HideTaskOdinLevel1ShootEnity : BaseAI
{
    [Token(Token = "0x6001AE5")]
    [Address(RVA = "0x109EE24", Offset = "0x109EE24", VA = "0x109EE24", Slot = "9")]
    public override void BeDie(int dieType)
    {
    }

    /// <summary>
    /// The result is the constant false, so no state of this entity changes what callers of
    /// ToolDisappear receive.
    /// </summary>
    [Token(Token = "0x6001AE6")]
    [Address(RVA = "0x109EEBC", Offset = "0x109EEBC", VA = "0x109EEBC", Slot = "21")]
    public override bool ToolDisappear()
    {
        return false;
    }

    [Token(Token = "0x6001AE7")]
    [Address(RVA = "0x109EEC4", Offset = "0x109EEC4", VA = "0x109EEC4")]
    public HideTaskOdinLevel1ShootEnity()
    {
    }

    [Token(Token = "0x40019C0")]
    [FieldOffset(Offset = "0x78")]
    public HideTaskOdinLevel1 level1;
}
