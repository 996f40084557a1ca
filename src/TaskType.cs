/// <summary>
/// Forty-one task kinds, numbered 0 to 40 in declaration order; the values follow position, so
/// inserting a member shifts every later number, such as PICTURE_BOOK at 40.
/// </summary>
public enum TaskType
{
    GetSomeThing,
    EatSomeThing,
    BuildSomeThing,
    CookSomeThing,
    FightSomething,
    CatchThingByStone,
    CatchThingByZhucha,
    CatchThingByGong,
    CatchThingByTrap,
    SlideFloorWood,
    SlideFloorStone,
    DrinkWaterInRiver,
    DrinkWaterInBox,
    EatFruit,
    EatMeat,
    EatCo3,
    AddFireWood,
    TrustShiwu,
    TrustWater,
    TrustTili,
    TrustHealth,
    CatchThingByBaozhu,
    DecorateShow, ToBurntreeA, GiveGift, HitStone, Yuji, Work, eatBall, checkStoneWall, readSign,
    repeatBuild, guangyunLook, guangyunStay, suipianRead, shouweibingSilent, armerSilent,
    funvSilent, fuchouSilent, eatBalling, PICTURE_BOOK
}
