/*
 * A Unity component that only holds the public flag frogGone.
 */
using UnityEngine;

[Il2CppDummyDll.Token(Token = "0x20000F6")]
public class BaseHome : MonoBehaviour
{
    [Il2CppDummyDll.FieldOffset(Offset = "0x18")]
    [Il2CppDummyDll.Token(Token = "0x4000618")]
    public bool frogGone;
}
