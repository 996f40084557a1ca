/// <summary>
/// Fourteen values; nine share exact names with BuildThing members such as StoneKnife.
/// </summary>
public enum ImageFollowType
{
    StoneKnife,
    StoneAx,
    Huoba,
    HardStone,
    Zhucha,
    Gong,
    Arrow,
    Wadiqi,
    HighTool,
    Chuchongji,
    BoneNeedle,
    Baozhu,
    FishingTool,
    MengguGong,
}
