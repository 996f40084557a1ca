/// <summary>
/// A record of one bad action: the phone and game user it came from, its type and things, and the
/// level, day count, gold, shop things and account nickname that go with it.
/// </summary>
[Il2CppDummyDll.Token(Token = "0x2000134")]
public class BadAction
{
    [Il2CppDummyDll.FieldOffset(Offset = "0x10")]
    [Il2CppDummyDll.Token(Token = "0x400084D")]
    public string phoneType;
    [Il2CppDummyDll.FieldOffset(Offset = "0x18")]
    [Il2CppDummyDll.Token(Token = "0x400084E")]
    public string gameUserId;
    [Il2CppDummyDll.FieldOffset(Offset = "0x20")]
    [Il2CppDummyDll.Token(Token = "0x400084F")]
    public string phoneId;
    [Il2CppDummyDll.FieldOffset(Offset = "0x28")]
    [Il2CppDummyDll.Token(Token = "0x4000850")]
    public string badType;
    /// <summary>
    /// badThings and shopThings are free strings; the type sets no format for them.
    /// </summary>
    [Il2CppDummyDll.FieldOffset(Offset = "0x30")]
    [Il2CppDummyDll.Token(Token = "0x4000851")]
    public string badThings;
    [Il2CppDummyDll.FieldOffset(Offset = "0x38")]
    [Il2CppDummyDll.Token(Token = "0x4000852")]
    public int level;
    [Il2CppDummyDll.FieldOffset(Offset = "0x3C")]
    [Il2CppDummyDll.Token(Token = "0x4000853")]
    public int dayNum;
    /// <summary>
    /// goldNum is an int, as the goldNum of ImportInfo and MyBackupInfo is.
    /// </summary>
    [Il2CppDummyDll.FieldOffset(Offset = "0x40")]
    [Il2CppDummyDll.Token(Token = "0x4000854")]
    public int goldNum;
    [Il2CppDummyDll.FieldOffset(Offset = "0x48")]
    [Il2CppDummyDll.Token(Token = "0x4000855")]
    public string shopThings;
    [Il2CppDummyDll.FieldOffset(Offset = "0x50")]
    [Il2CppDummyDll.Token(Token = "0x4000856")]
    public string accountNickName;
}
