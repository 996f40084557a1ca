/// <summary>
/// Twenty-two values: seventeen prefixed Need, three prefixed Lose, plus WeatherRain and
/// PackageFull, numbered from zero in order.
/// </summary>
public enum ImageMsg
{
    NeedStoneKnife,
    NeedStoneAx, 
    WeatherRain,
    LoseTili,
    LoseShiwu,
    LoseWater,   
    PackageFull,
    NeedGong,
    NeedFire,
    NeedArrow,
    NeedWadiqi,
    NeedHighTool,
    NeedFoodMeat,
    NeedFoodFruit,
    NeedFoodCo3,
    NeedInRiver,
    NeedGuolvqi,
    NeedBanbooBox,
    NeedChuchongji,
    NeedBoneNeedle,
    NeedQuchong,
    NeedFishingTool,
}
