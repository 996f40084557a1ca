/*
 * Built on BaseFloorWupi, it overrides StartPick, SureToPut and BeShow and adds Start, a 3D
 * trigger-enter callback and the WaitCheckStatus routine. Two fields carry its own state: a public
 * signObj wired in the Inspector and a private string key. SetSignEnable is the public method
 * outside code can call.
 */
using System.Collections;
using Il2CppDummyDll;
using UnityEngine;

[Token(Token = "0x2000303")]
public class HideTaskWaterSignStoneWupi : BaseFloorWupi
{
    /// <summary>
    /// Unity calls Start once, after Awake and before the component's first Update, so Inspector
    /// values such as signObj are already assigned here.
    /// </summary>
    [Token(Token = "0x6001A9A")]
    [Address(RVA = "0x87B10C", Offset = "0x87B10C", VA = "0x87B10C")]
    private void Start()
    {
    }

    [Token(Token = "0x6001A9B")]
    [Address(RVA = "0x87B244", Offset = "0x87B244", VA = "0x87B244")]
    public void SetSignEnable()
    {
    }

    [Token(Token = "0x6001A9C")]
    [Address(RVA = "0x87B264", Offset = "0x87B264", VA = "0x87B264", Slot = "6")]
    public override void StartPick()
    {
    }

    [Token(Token = "0x6001A9D")]
    [Address(RVA = "0x87B36C", Offset = "0x87B36C", VA = "0x87B36C", Slot = "8")]
    public override void SureToPut()
    {
    }

    [Token(Token = "0x6001A9E")]
    [Address(RVA = "0x87B44C", Offset = "0x87B44C", VA = "0x87B44C")]
    private void OnTriggerEnter(Collider collider)
    {
    }

    /// <summary>
    /// Overrides the base BeShow with the same five-parameter signature, so BaseWupi-typed callers
    /// reach this version.
    /// </summary>
    [Token(Token = "0x6001A9F")]
    [Address(RVA = "0x87B544", Offset = "0x87B544", VA = "0x87B544", Slot = "12")]
    public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
    {
    }

    [Token(Token = "0x6001AA0")]
    [Address(RVA = "0x87B760", Offset = "0x87B760", VA = "0x87B760")]
    [AttributeAttribute(Name = "IteratorStateMachineAttribute", RVA = "0x4E6ED0", Offset = "0x4E6ED0")]
    private IEnumerator WaitCheckStatus()
    {
        return default(IEnumerator);
    }

    [Token(Token = "0x6001AA1")]
    [Address(RVA = "0x87B7BC", Offset = "0x87B7BC", VA = "0x87B7BC")]
    public HideTaskWaterSignStoneWupi()
    {
    }

    [Token(Token = "0x4001989")]
    [FieldOffset(Offset = "0xA0")]
    public GameObject signObj;

    /// <summary>
    /// Private and not serialized, so it is null on a new instance until this class's code assigns
    /// it; anything reading it must allow for null.
    /// </summary>
    [Token(Token = "0x400198A")]
    [FieldOffset(Offset = "0xA8")]
    private string key;
}
