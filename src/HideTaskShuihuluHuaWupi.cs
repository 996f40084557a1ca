/*
 * Derives from BaseCaijiWupi and pairs a per-frame Update with a 3D trigger enter and exit pair.
 * Its own state is a private flag plus four private floats: shakeTime, toX, toY and maxSpeed. None
 * of them is saved by Unity, since they are private and not marked for serialization.
 */
using Il2CppDummyDll;
using UnityEngine;

[Token(Token = "0x2000300")]
public class HideTaskShuihuluHuaWupi : BaseCaijiWupi
{
    [Token(Token = "0x6001A8B")]
    [Address(RVA = "0x10AC9B0", Offset = "0x10AC9B0", VA = "0x10AC9B0")]
    private void Update()
    {
    }

    [Token(Token = "0x6001A8C")]
    [Address(RVA = "0x10ACA98", Offset = "0x10ACA98", VA = "0x10ACA98")]
    private void OnTriggerEnter(Collider collider)
    {
    }

    [Token(Token = "0x6001A8D")]
    [Address(RVA = "0x10ACCA8", Offset = "0x10ACCA8", VA = "0x10ACCA8")]
    private void OnTriggerExit(Collider collider)
    {
    }

    [Token(Token = "0x6001A8E")]
    [Address(RVA = "0x10ACD70", Offset = "0x10ACD70", VA = "0x10ACD70")]
    public HideTaskShuihuluHuaWupi()
    {
    }

    /// <summary>
    /// This flag and the four floats below start at false or 0 on a new instance, because no
    /// initializer or constructor code sets them.
    /// </summary>
    [Token(Token = "0x4001982")]
    [FieldOffset(Offset = "0xA1")]
    private bool shakeStart;

    [Token(Token = "0x4001983")]
    [FieldOffset(Offset = "0xA4")]
    private float shakeTime;

    [Token(Token = "0x4001984")]
    [FieldOffset(Offset = "0xA8")]
    private float toX;

    [Token(Token = "0x4001985")]
    [FieldOffset(Offset = "0xAC")]
    private float toY;

    [Token(Token = "0x4001986")]
    [FieldOffset(Offset = "0xB0")]
    private float maxSpeed;
}
