/*
 * A BaseWupi subclass with no fields of its own. It overrides LookDetail, listens to 3D trigger
 * enter and exit, and has a private IEnumerator routine, ChangeTaskStatus. Any state it needs
 * therefore lives in the base class or in the routine's locals.
 */
using System.Collections;
using Il2CppDummyDll;
using UnityEngine;

[Token(Token = "0x2000301")]
public class HideTaskTurtleHoleWupi : BaseWupi
{
    /// <summary>
    /// Overrides the base virtual LookDetail, so it runs even when the caller holds only a BaseWupi
    /// reference.
    /// </summary>
    [Token(Token = "0x6001A8F")]
    [Address(RVA = "0x875B78", Offset = "0x875B78", VA = "0x875B78", Slot = "4")]
    public override void LookDetail()
    {
    }

    [Token(Token = "0x6001A90")]
    [Address(RVA = "0x875E20", Offset = "0x875E20", VA = "0x875E20")]
    private void OnTriggerEnter(Collider collider)
    {
    }

    [Token(Token = "0x6001A91")]
    [Address(RVA = "0x875F18", Offset = "0x875F18", VA = "0x875F18")]
    private void OnTriggerExit(Collider collider)
    {
    }

    [Token(Token = "0x6001A92")]
    [Address(RVA = "0x875DC4", Offset = "0x875DC4", VA = "0x875DC4")]
    [AttributeAttribute(Name = "IteratorStateMachineAttribute", RVA = "0x4E6E20", Offset = "0x4E6E20")]
    private IEnumerator ChangeTaskStatus()
    {
        return default(IEnumerator);
    }

    [Token(Token = "0x6001A93")]
    [Address(RVA = "0x875FEC", Offset = "0x875FEC", VA = "0x875FEC")]
    public HideTaskTurtleHoleWupi()
    {
    }
}
