/*
 * A MonoBehaviour with one 3D trigger callback and a public HideTaskOdinLevel1 reference, so
 * trigger contacts on this object can be passed on to the level.
 */
using Il2CppDummyDll;
using UnityEngine;

[Token(Token = "0x200030F")]
public class HideTaskOdinLevel1ShuangtoulongEnity : MonoBehaviour
{
    [Token(Token = "0x6001AE8")]
    [Address(RVA = "0x109EECC", Offset = "0x109EECC", VA = "0x109EECC")]
    private void OnTriggerEnter(Collider collider)
    {
    }

    [Token(Token = "0x40019C1")]
    [FieldOffset(Offset = "0x18")]
    public HideTaskOdinLevel1 level1;
}
