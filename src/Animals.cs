/// <summary>
/// The kinds of animal, numbered from 0 in the order written, so Frog is 0 and Emo is 28. Adding or
/// moving a value anywhere but the end renumbers every value after it, which changes any number
/// stored or compared for them.
/// </summary>
[Il2CppDummyDll.Token(Token = "0x2000140")]
public enum Animals
{
    /// <summary>
    /// Frog is 0, so it is what an Animals field holds until something sets it.
    /// </summary>
    [Il2CppDummyDll.Token(Token = "0x4000920")]
    Frog,
    [Il2CppDummyDll.Token(Token = "0x4000921")]
    Fish,
    [Il2CppDummyDll.Token(Token = "0x4000922")]
    Bird,
    [Il2CppDummyDll.Token(Token = "0x4000923")]
    Tuzi,
    [Il2CppDummyDll.Token(Token = "0x4000924")]
    Wolf,
    [Il2CppDummyDll.Token(Token = "0x4000925")]
    Sijiaoshe,
    [Il2CppDummyDll.Token(Token = "0x4000926")]
    Liegou,
    [Il2CppDummyDll.Token(Token = "0x4000927")]
    Pangxie,
    [Il2CppDummyDll.Token(Token = "0x4000928")]
    Yezixie,
    [Il2CppDummyDll.Token(Token = "0x4000929")]
    Dalongxia,
    [Il2CppDummyDll.Token(Token = "0x400092A")]
    Daeyu,
    [Il2CppDummyDll.Token(Token = "0x400092B")]
    Yeya,
    [Il2CppDummyDll.Token(Token = "0x400092C")]
    Xiaolongxia,
    [Il2CppDummyDll.Token(Token = "0x400092D")]
    Tuboshu,
    [Il2CppDummyDll.Token(Token = "0x400092E")]
    Bear,
    [Il2CppDummyDll.Token(Token = "0x400092F")]
    Snake,
    [Il2CppDummyDll.Token(Token = "0x4000930")]
    Xiezi,
    [Il2CppDummyDll.Token(Token = "0x4000931")]
    Xiyi,
    [Il2CppDummyDll.Token(Token = "0x4000932")]
    Zhuziguai,
    /// <summary>
    /// DangerShake takes 19 like any other value, between Zhuziguai at 18 and Songshu at 20.
    /// </summary>
    [Il2CppDummyDll.Token(Token = "0x4000933")]
    DangerShake,
    [Il2CppDummyDll.Token(Token = "0x4000934")]
    Songshu,
    [Il2CppDummyDll.Token(Token = "0x4000935")]
    Jijuxie,
    [Il2CppDummyDll.Token(Token = "0x4000936")]
    Chuji,
    [Il2CppDummyDll.Token(Token = "0x4000937")]
    Juxi,
    [Il2CppDummyDll.Token(Token = "0x4000938")]
    Huangshulang,
    [Il2CppDummyDll.Token(Token = "0x4000939")]
    Miguan,
    [Il2CppDummyDll.Token(Token = "0x400093A")]
    Hema,
    [Il2CppDummyDll.Token(Token = "0x400093B")]
    Langzhu,
    /// <summary>
    /// Emo is the last value, 28; a kind added after it takes 29 and leaves the others' numbers
    /// alone.
    /// </summary>
    [Il2CppDummyDll.Token(Token = "0x400093C")]
    Emo
}
