/*
 * Reacts to 3D trigger contacts, taking Collider rather than Collider2D. It holds a snow object, a
 * buttons object, a needHighTool flag and a reference to a HideTaskOdinLevel1. OnTriggerEnter and
 * OnTriggerExit come as a pair from Unity physics. EndCleanSnow is an IEnumerator routine beside
 * the public CleanSnow entry.
 */
using System.Collections;
using Il2CppDummyDll;
using UnityEngine;

[Token(Token = "0x200030B")]
public class HideTaskOdinLevel1CleanSnowEnity : MonoBehaviour
{
    /// <summary>
    /// Unity calls this when another collider enters this object's trigger. It needs a trigger
    /// collider here and a Rigidbody on one side, and 2D colliders never reach it.
    /// </summary>
    [Token(Token = "0x6001AD7")]
    [Address(RVA = "0x109E908", Offset = "0x109E908", VA = "0x109E908")]
    private void OnTriggerEnter(Collider collider)
    {
    }

    [Token(Token = "0x6001AD8")]
    [Address(RVA = "0x109EA00", Offset = "0x109EA00", VA = "0x109EA00")]
    private void OnTriggerExit(Collider collider)
    {
    }

    [Token(Token = "0x6001AD9")]
    [Address(RVA = "0x109EAD4", Offset = "0x109EAD4", VA = "0x109EAD4")]
    public void CleanSnow()
    {
    }

    [Token(Token = "0x6001ADA")]
    [Address(RVA = "0x109ED08", Offset = "0x109ED08", VA = "0x109ED08")]
    [AttributeAttribute(Name = "IteratorStateMachineAttribute", RVA = "0x4E7190", Offset = "0x4E7190")]
    private IEnumerator EndCleanSnow()
    {
        return default(IEnumerator);
    }

    [Token(Token = "0x40019B8")]
    [FieldOffset(Offset = "0x18")]
    public GameObject targetSnow;

    [Token(Token = "0x40019B9")]
    [FieldOffset(Offset = "0x20")]
    public GameObject buttons;

    [Token(Token = "0x40019BA")]
    [FieldOffset(Offset = "0x28")]
    public bool needHighTool;

    /// <summary>
    /// Public, so it can be wired to a level in the Inspector; the leaf, shoot and Shuangtoulong
    /// entities hold a field of the same type.
    /// </summary>
    [Token(Token = "0x40019BB")]
    [FieldOffset(Offset = "0x30")]
    public HideTaskOdinLevel1 level1;
}
