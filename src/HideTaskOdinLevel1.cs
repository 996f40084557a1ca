/*
 * Runs one level object built on BaseWupi, using a per-frame Update and an IEnumerator routine
 * alongside public entry points such as TheRightSnowClean, SetLeafDown and CheckShootIfBroken. The
 * entity classes that follow hold fields of this type, so those public methods can be reached from
 * them. State comes in two kinds: public references that can be wired in the Inspector, and
 * private flags that hold runtime progress. The private Init...State methods sit beside the BeShow
 * override. BeShow is the entry that runs when callers hold only a BaseWupi reference.
 */
using System.Collections;
using Il2CppDummyDll;
using UnityEngine;

[Token(Token = "0x2000309")]
public class HideTaskOdinLevel1 : BaseWupi
{
    /// <summary>
    /// Overrides the base BeShow, so a caller holding a BaseWupi reference runs this version with
    /// the same five arguments.
    /// </summary>
    [Token(Token = "0x6001AC7")]
    [Address(RVA = "0x109E1A4", Offset = "0x109E1A4", VA = "0x109E1A4", Slot = "12")]
    public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
    {
    }

    [Token(Token = "0x6001AC8")]
    [Address(RVA = "0x109E4F8", Offset = "0x109E4F8", VA = "0x109E4F8")]
    private void InitUndoState()
    {
    }

    [Token(Token = "0x6001AC9")]
    [Address(RVA = "0x109E568", Offset = "0x109E568", VA = "0x109E568")]
    private void InitDoingState()
    {
    }

    [Token(Token = "0x6001ACA")]
    [Address(RVA = "0x109E668", Offset = "0x109E668", VA = "0x109E668")]
    private void InitDoneState()
    {
    }

    [Token(Token = "0x6001ACB")]
    [Address(RVA = "0x109E6D4", Offset = "0x109E6D4", VA = "0x109E6D4")]
    public void TheRightSnowClean()
    {
    }

    [Token(Token = "0x6001ACC")]
    [Address(RVA = "0x109E6DC", Offset = "0x109E6DC", VA = "0x109E6DC")]
    public void SetLeafDown()
    {
    }

    /// <summary>
    /// Because it returns an IEnumerator, it can be stepped over several frames by a coroutine
    /// runner such as MonoBehaviour.StartCoroutine instead of finishing in one call.
    /// </summary>
    [Token(Token = "0x6001ACD")]
    [Address(RVA = "0x109E720", Offset = "0x109E720", VA = "0x109E720")]
    [AttributeAttribute(Name = "IteratorStateMachineAttribute", RVA = "0x4E70E0", Offset = "0x4E70E0")]
    private IEnumerator EndLeafDown()
    {
        return default(IEnumerator);
    }

    /// <summary>
    /// Unity calls a method with this name once per rendered frame on an enabled component, so
    /// per-frame work for this level belongs here.
    /// </summary>
    [Token(Token = "0x6001ACE")]
    [Address(RVA = "0x109E78C", Offset = "0x109E78C", VA = "0x109E78C")]
    private void Update()
    {
    }

    [Token(Token = "0x6001ACF")]
    [Address(RVA = "0x109E830", Offset = "0x109E830", VA = "0x109E830")]
    public void CheckShootIfBroken()
    {
    }

    [Token(Token = "0x6001AD0")]
    [Address(RVA = "0x109E8F8", Offset = "0x109E8F8", VA = "0x109E8F8")]
    public HideTaskOdinLevel1()
    {
    }

    [Token(Token = "0x40019A8")]
    [FieldOffset(Offset = "0x48")]
    public SpriteRenderer signRender;

    [Token(Token = "0x40019A9")]
    [FieldOffset(Offset = "0x50")]
    public int doingNum;

    [Token(Token = "0x40019AA")]
    [FieldOffset(Offset = "0x58")]
    public GameObject[] taskObjs;

    [Token(Token = "0x40019AB")]
    [FieldOffset(Offset = "0x60")]
    public Transform leaf;

    [Token(Token = "0x40019AC")]
    [FieldOffset(Offset = "0x68")]
    public GameObject stlNormal;

    [Token(Token = "0x40019AD")]
    [FieldOffset(Offset = "0x70")]
    public GameObject stlBroken;

    /// <summary>
    /// theSnowCover, leafOnTree and leafStartMove are private and not marked for serialization, so
    /// Unity neither saves nor copies them. They start false on each new instance, since no field
    /// initializer or constructor code sets them.
    /// </summary>
    [Token(Token = "0x40019AE")]
    [FieldOffset(Offset = "0x78")]
    private bool theSnowCover;

    [Token(Token = "0x40019AF")]
    [FieldOffset(Offset = "0x79")]
    private bool leafOnTree;

    /// <summary>
    /// Unlike the neighbouring flags, this one is public, so other classes can read or set it
    /// directly.
    /// </summary>
    [Token(Token = "0x40019B0")]
    [FieldOffset(Offset = "0x7A")]
    public bool canShoot;

    [Token(Token = "0x40019B1")]
    [FieldOffset(Offset = "0x80")]
    public GameObject leafShadow;

    [Token(Token = "0x40019B2")]
    [FieldOffset(Offset = "0x88")]
    public GameObject[] hideSnows;

    [Token(Token = "0x40019B3")]
    [FieldOffset(Offset = "0x90")]
    private bool leafStartMove;

    [Token(Token = "0x40019B4")]
    [FieldOffset(Offset = "0x98")]
    public AudioSource bombAudio;
}
