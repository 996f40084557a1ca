/*
 * A build recipe record: what is built, the materials it takes with their counts, extra costs, the
 * tools or fire it needs and how many it yields. BuildThingManager.GetBuildEnity fills a new one
 * on each call with a copy of the row's materials, so changing needCailiao leaves the loaded data
 * untouched.
 */
using System.Collections.Generic;

[Il2CppDummyDll.Token(Token = "0x2000136")]
public class BuildEnity
{
    [Il2CppDummyDll.FieldOffset(Offset = "0x10")]
    [Il2CppDummyDll.Token(Token = "0x4000861")]
    public BuildThing buildThing;
    [Il2CppDummyDll.FieldOffset(Offset = "0x18")]
    [Il2CppDummyDll.Token(Token = "0x4000862")]
    public Dictionary<Wuping, int> needCailiao;
    [Il2CppDummyDll.FieldOffset(Offset = "0x20")]
    [Il2CppDummyDll.Token(Token = "0x4000863")]
    public Dictionary<int, float> needCost;
    [Il2CppDummyDll.FieldOffset(Offset = "0x28")]
    [Il2CppDummyDll.Token(Token = "0x4000864")]
    public bool needStoneKnife;
    /// <summary>
    /// GetBuildEnity leaves this, needFire, needNeedle and needPackageNum at their defaults.
    /// </summary>
    [Il2CppDummyDll.FieldOffset(Offset = "0x29")]
    [Il2CppDummyDll.Token(Token = "0x4000865")]
    public bool needStoneAx;
    [Il2CppDummyDll.FieldOffset(Offset = "0x2A")]
    [Il2CppDummyDll.Token(Token = "0x4000866")]
    public bool needFire;
    [Il2CppDummyDll.FieldOffset(Offset = "0x2B")]
    [Il2CppDummyDll.Token(Token = "0x4000867")]
    public bool needNeedle;
    [Il2CppDummyDll.FieldOffset(Offset = "0x2C")]
    [Il2CppDummyDll.Token(Token = "0x4000868")]
    public int buildResultNum;
    [Il2CppDummyDll.FieldOffset(Offset = "0x30")]
    [Il2CppDummyDll.Token(Token = "0x4000869")]
    public int needPackageNum;
}
