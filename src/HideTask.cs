/// <summary>
/// Members have implicit sequential values, so a new task belongs at the end to keep stored numbers
/// stable.
/// </summary>
public enum HideTask
{
    CatchTurtle,
    HelpOldMan,
    SecretWater,
    HelpChuansanjia,
    CookHaixianDacan,
    //找到海星
    FindSeaStar,
    //抓足100只小龙虾
    Catch100Longxia,
    //吃蜂蜜
    TasteOfHoney,
    //高山上的石头
    GaoshanStones,
    TurtleFindMother,
    DibaoTianxing,
    //圣斗士星矢
    SaintSeiya,
    //七颗宝石
    SevenBaoshi,
    //七个葫芦
    SevenHulu,
    //藏宝图
    TreasureMap,
    Odin,
    //大草莓
    BigCaomei,
    //大汉
    Dahan,
    //奇怪鱼
    StrangeFish,
    //狗鱼
    Gouyu,
    //神秘石头
    StrangeStone,
    //再次相逢
    SeeYouAgain,
    FindAolufei,
    //再次相逢老人
    OldManAgain
}
