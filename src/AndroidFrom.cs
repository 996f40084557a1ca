/// <summary>
/// The Android channels an install may come from, one per value; values run from 0 (GoodGameCome)
/// to 5 (Xiaomi).
/// </summary>
[Il2CppDummyDll.Token(Token = "0x2000148")]
public enum AndroidFrom
{
    [Il2CppDummyDll.Token(Token = "0x4000B70")]
    GoodGameCome,
    [Il2CppDummyDll.Token(Token = "0x4000B71")]
    GooglePlay,
    [Il2CppDummyDll.Token(Token = "0x4000B72")]
    Toutiao,
    [Il2CppDummyDll.Token(Token = "0x4000B73")]
    Taptap,
    [Il2CppDummyDll.Token(Token = "0x4000B74")]
    Huawei,
    [Il2CppDummyDll.Token(Token = "0x4000B75")]
    Xiaomi
}
