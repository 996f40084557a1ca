/*
 * Another level object built on BaseWupi, with the same BeShow override and three private
 * Init...State methods as HideTaskOdinLevel1, but with no Update or routines. Its inputs are
 * Inspector-wired arrays of HideTaskOdinLevel2Hole and HideTaskOdinLevel2Bingzhui, plus task
 * objects, a sign renderer and qixingBackObj. Besides BeShow, its only other public method is
 * CheckIfPassTheLevel.
 */
using Il2CppDummyDll;
using UnityEngine;

[Token(Token = "0x2000310")]
public class HideTaskOdinLevel2 : BaseWupi
{
    [Token(Token = "0x6001AEA")]
    [Address(RVA = "0x109F0BC", Offset = "0x109F0BC", VA = "0x109F0BC", Slot = "12")]
    public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
    {
    }

    [Token(Token = "0x6001AEB")]
    [Address(RVA = "0x109F408", Offset = "0x109F408", VA = "0x109F408")]
    private void InitUndoState()
    {
    }

    [Token(Token = "0x6001AEC")]
    [Address(RVA = "0x109F478", Offset = "0x109F478", VA = "0x109F478")]
    private void InitDoingState()
    {
    }

    [Token(Token = "0x6001AED")]
    [Address(RVA = "0x109F47C", Offset = "0x109F47C", VA = "0x109F47C")]
    private void InitDoneState()
    {
    }

    [Token(Token = "0x6001AEE")]
    [Address(RVA = "0x109F5B8", Offset = "0x109F5B8", VA = "0x109F5B8")]
    public void CheckIfPassTheLevel()
    {
    }

    [Token(Token = "0x6001AEF")]
    [Address(RVA = "0x109F6D8", Offset = "0x109F6D8", VA = "0x109F6D8")]
    public HideTaskOdinLevel2()
    {
    }

    [Token(Token = "0x40019C2")]
    [FieldOffset(Offset = "0x48")]
    public SpriteRenderer signRender;

    [Token(Token = "0x40019C3")]
    [FieldOffset(Offset = "0x50")]
    public int doingNum;

    [Token(Token = "0x40019C4")]
    [FieldOffset(Offset = "0x58")]
    public GameObject[] taskObjs;

    /// <summary>
    /// The Inspector sets this array's length, so any code indexing into it or into bingzhuis must
    /// handle any size, including zero.
    /// </summary>
    [Token(Token = "0x40019C5")]
    [FieldOffset(Offset = "0x60")]
    public HideTaskOdinLevel2Hole[] rightHoles;

    [Token(Token = "0x40019C6")]
    [FieldOffset(Offset = "0x68")]
    public HideTaskOdinLevel2Bingzhui[] bingzhuis;

    [Token(Token = "0x40019C7")]
    [FieldOffset(Offset = "0x70")]
    public GameObject qixingBackObj;
}
