using System;
using UnityEngine;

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
