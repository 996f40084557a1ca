/*
 * Works with a Water2DMaterialScaler from RavingBots.Water2D and two GameObjects, fullWaterObj and
 * emptyWaterObj. Its methods are Start, a per-frame Update, the public FinishTheTask and two
 * IEnumerator routines, CheckSignStoneStatus and LazyHideWaterScaler. comeWater and comeWaterTime
 * are private runtime fields that only this class's own methods can touch.
 */
using System.Collections;
using Il2CppDummyDll;
using UnityEngine;
using RavingBots.Water2D;

[Token(Token = "0x2000305")]
public class HideTaskWaterWupi : BaseWupi
{
    [Token(Token = "0x6001AA8")]
    [Address(RVA = "0x87B7C4", Offset = "0x87B7C4", VA = "0x87B7C4")]
    private void Start()
    {
    }

    /// <summary>
    /// Unity calls Update once per rendered frame, so any timing done here should scale by
    /// Time.deltaTime to stay frame-rate independent.
    /// </summary>
    [Token(Token = "0x6001AA9")]
    [Address(RVA = "0x87B8A0", Offset = "0x87B8A0", VA = "0x87B8A0")]
    private void Update()
    {
    }

    [Token(Token = "0x6001AAA")]
    [Address(RVA = "0x87B944", Offset = "0x87B944", VA = "0x87B944")]
    public void FinishTheTask()
    {
    }

    [Token(Token = "0x6001AAB")]
    [Address(RVA = "0x87B834", Offset = "0x87B834", VA = "0x87B834")]
    [AttributeAttribute(Name = "IteratorStateMachineAttribute", RVA = "0x4E6F80", Offset = "0x4E6F80")]
    private IEnumerator CheckSignStoneStatus()
    {
        return default(IEnumerator);
    }

    [Token(Token = "0x6001AAC")]
    [Address(RVA = "0x87BB78", Offset = "0x87BB78", VA = "0x87BB78")]
    [AttributeAttribute(Name = "IteratorStateMachineAttribute", RVA = "0x4E6FE0", Offset = "0x4E6FE0")]
    private IEnumerator LazyHideWaterScaler()
    {
        return default(IEnumerator);
    }

    [Token(Token = "0x6001AAD")]
    [Address(RVA = "0x87BBE4", Offset = "0x87BBE4", VA = "0x87BBE4")]
    public HideTaskWaterWupi()
    {
    }

    /// <summary>
    /// The Inspector sets this Transform array's length; the name does not fix it at four, so code
    /// must not assume a count.
    /// </summary>
    [Token(Token = "0x400198D")]
    [FieldOffset(Offset = "0x48")]
    public Transform[] fourPoints;

    [Token(Token = "0x400198E")]
    [FieldOffset(Offset = "0x50")]
    public GameObject fullWaterObj;

    [Token(Token = "0x400198F")]
    [FieldOffset(Offset = "0x58")]
    public GameObject emptyWaterObj;

    [Token(Token = "0x4001990")]
    [FieldOffset(Offset = "0x60")]
    public Water2DMaterialScaler waterMesh;

    /// <summary>
    /// Starts false, and comeWaterTime starts at 0, on each instance; neither is serialized, so
    /// scene or prefab data cannot preset them.
    /// </summary>
    [Token(Token = "0x4001991")]
    [FieldOffset(Offset = "0x68")]
    private bool comeWater;

    [Token(Token = "0x4001992")]
    [FieldOffset(Offset = "0x6C")]
    private float comeWaterTime;
}
