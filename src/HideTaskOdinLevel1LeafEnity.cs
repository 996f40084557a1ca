/*
 * A BaseAI subclass that overrides BeDie and ToolDisappear and keeps a public reference to a
 * HideTaskOdinLevel1.
 */
using Il2CppDummyDll;

[Token(Token = "0x200030D")]
public class HideTaskOdinLevel1LeafEnity : BaseAI
{
    [Token(Token = "0x6001AE2")]
    [Address(RVA = "0x109ED7C", Offset = "0x109ED7C", VA = "0x109ED7C", Slot = "9")]
    public override void BeDie(int dieType)
    {
    }

    /// <summary>
    /// Returns false whatever the object's state, so every caller using ToolDisappear through this
    /// entity gets false.
    /// </summary>
    [Token(Token = "0x6001AE3")]
    [Address(RVA = "0x109EE14", Offset = "0x109EE14", VA = "0x109EE14", Slot = "21")]
    public override bool ToolDisappear()
    {
        return false;
    }

    [Token(Token = "0x6001AE4")]
    [Address(RVA = "0x109EE1C", Offset = "0x109EE1C", VA = "0x109EE1C")]
    public HideTaskOdinLevel1LeafEnity()
    {
    }

    [Token(Token = "0x40019BF")]
    [FieldOffset(Offset = "0x78")]
    public HideTaskOdinLevel1 level1;
}
