using System;
using System.Collections.Generic;
using UnityEngine;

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

/// <summary>
/// GoodGameCome is 0, so an AndroidFrom field that was never set reads as GoodGameCome rather than
/// as no store.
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

[Il2CppDummyDll.Token(Token = "0x200022C")]
public class AnimalMap : MonoBehaviour
{
    [Il2CppDummyDll.FieldOffset(Offset = "0x10")]
    [Il2CppDummyDll.Token(Token = "0x40013D0")]
    public Wuping animal;
    /// <summary>
    /// Vector3 is a struct, so reading pos gives a copy, and changing x, y or z on that copy leaves
    /// this entry unchanged.
    /// </summary>
    [Il2CppDummyDll.FieldOffset(Offset = "0x14")]
    [Il2CppDummyDll.Token(Token = "0x40013D1")]
    public Vector3 pos;

    public string homeTag;

    public string name;

    /// <summary>
    /// The range the animal roams, "-1" for none.
    /// </summary>
    public string circleRange;

    public GameObject findDistance;

    public AnimalMap()
    {
    }

    public AnimalMap(string homeTag, string name, Vector3 pos, string circleRange)
    {
        this.homeTag = homeTag;
        this.name = name;
        this.pos = pos;
        this.circleRange = circleRange;
    }
}

/// <summary>
/// Values run from Frog = 0 to Emo = 28 in declaration order, so inserting or reordering members
/// changes the meaning of any stored or compared int. Add new kinds at the end.
/// </summary>
[Il2CppDummyDll.Token(Token = "0x2000140")]
public enum Animals
{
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
    [Il2CppDummyDll.Token(Token = "0x400093C")]
    Emo
}

/// <summary>
/// As with AccountInfo, the field names level, dayNum and attackLevel are the serialized keys.
/// </summary>
[Il2CppDummyDll.Token(Token = "0x20000EC")]
[Serializable]
public class BackupInfo
{
    [Il2CppDummyDll.FieldOffset(Offset = "0x10")]
    [Il2CppDummyDll.Token(Token = "0x40005CA")]
    public int level;
    [Il2CppDummyDll.FieldOffset(Offset = "0x14")]
    [Il2CppDummyDll.Token(Token = "0x40005CB")]
    public int dayNum;
    [Il2CppDummyDll.FieldOffset(Offset = "0x18")]
    [Il2CppDummyDll.Token(Token = "0x40005CC")]
    public int attackLevel;
    /// <summary>
    /// 0 for the level's own map, else the map bought for it.
    /// </summary>
    public int sceneIndex;
    /// <summary>
    /// The attack level as digits, empty when the level is not under attack.
    /// </summary>
    public string attack;

    public Sprite IconGot
    {
        get { return Resources.Load<Sprite>("SceneIcon/scene" + level); }
    }
}

/// <summary>
/// Strings start null and ints at 0, so a report built without setting a field carries those
/// defaults.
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
    [Il2CppDummyDll.FieldOffset(Offset = "0x30")]
    [Il2CppDummyDll.Token(Token = "0x4000851")]
    public string badThings;
    [Il2CppDummyDll.FieldOffset(Offset = "0x38")]
    [Il2CppDummyDll.Token(Token = "0x4000852")]
    public int level;
    [Il2CppDummyDll.FieldOffset(Offset = "0x3C")]
    [Il2CppDummyDll.Token(Token = "0x4000853")]
    public int dayNum;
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

[Il2CppDummyDll.Token(Token = "0x20000F6")]
public class BaseHome : MonoBehaviour
{
    /// <summary>
    /// This is a public field on a MonoBehaviour, so a value saved in a scene or prefab replaces
    /// the false default at load.
    /// </summary>
    [Il2CppDummyDll.FieldOffset(Offset = "0x18")]
    [Il2CppDummyDll.Token(Token = "0x4000618")]
    public bool frogGone;
}

[Il2CppDummyDll.Token(Token = "0x2000136")]
public class BuildEnity
{
    /// <summary>
    /// Reference fields start null, so needCailiao and needCost must be created before a recipe is
    /// filled or read.
    /// </summary>
    [Il2CppDummyDll.FieldOffset(Offset = "0x10")]
    [Il2CppDummyDll.Token(Token = "0x4000861")]
    public BuildThing buildThing;
    /// <summary>
    /// Each Wuping key appears once with a single count, and Add with an existing key throws.
    /// </summary>
    [Il2CppDummyDll.FieldOffset(Offset = "0x18")]
    [Il2CppDummyDll.Token(Token = "0x4000862")]
    public Dictionary<Wuping, int> needCailiao;
    [Il2CppDummyDll.FieldOffset(Offset = "0x20")]
    [Il2CppDummyDll.Token(Token = "0x4000863")]
    public Dictionary<int, float> needCost;
    /// <summary>
    /// The four tool flags default to false, so a recipe requires none of them unless they are set.
    /// </summary>
    [Il2CppDummyDll.FieldOffset(Offset = "0x28")]
    [Il2CppDummyDll.Token(Token = "0x4000864")]
    public bool needStoneKnife;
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
