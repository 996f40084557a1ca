using System;

/// <summary>
/// Unity serializes the public fields of a Serializable class by name, so renaming id, nickName or
/// sign breaks data written under the old names.
/// </summary>
[Il2CppDummyDll.Token(Token = "0x20000EB")]
[Serializable]
public class AccountInfo
{
    [Il2CppDummyDll.FieldOffset(Offset = "0x10")]
    [Il2CppDummyDll.Token(Token = "0x40005C7")]
    public int id;
    [Il2CppDummyDll.FieldOffset(Offset = "0x18")]
    [Il2CppDummyDll.Token(Token = "0x40005C8")]
    public string nickName;
    [Il2CppDummyDll.FieldOffset(Offset = "0x20")]
    [Il2CppDummyDll.Token(Token = "0x40005C9")]
    public string sign;
    /// <summary>
    /// The account's key on the ranking server, and the skin and title the player wears.
    /// </summary>
    public string uniqueId;
    public string skinId;
    public string titleId;
}
