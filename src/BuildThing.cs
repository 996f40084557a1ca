/// <summary>
/// No explicit values are assigned, so each member's number is its position; inserting or
/// reordering shifts every later value and breaks anything stored or compared by number.
/// </summary>
public enum BuildThing
{
    /// <summary>
    /// Fire is 0, the default value of an unset BuildThing field.
    /// </summary>
    Fire, 
    GreenHouse, //自己做种植屋
    StoneKnife, 
    StoneAx, 
    BambooFork,
    Gong, //石弓
    Arrow,   //箭矢
    SmallWaterTrap,  //小型水潭陷阱
    SmallBirdTrap,   //小型鸟陷阱
    BigWaterTrap,  //大型水潭陷阱
    BigBirdTrap,   //大型鸟陷阱
    HandFire,   //火把
    ProtectFire,
    Wadiqi,
    HighTool,    // 高枝剪
    ShuLine,
    BambooBox,   //竹箱子
    ShupiBox,
    StoneTrap,   //石片陷阱
    StoneHouse,   //石片屋
    BambooBoxWithWater, //注水竹箱子
    BigAnimalTrap,  // 大型动物陷阱
    YeziTrap,
    Guolvqi,
    CookSenlinShanzhen,
    CookShengjiangHongmeiTang,   //生姜红梅汤
    CookWaterFish,   //水煮鱼
    CookTuziDunZushun,
    CookSanjiDunMogu,
    CookFrogZhou,   // 青蛙粥
    CookXunRou,   //熏肉
    CookShala,  //沙拉
    CookPidan,
    CookShanjiDunYeguo,   // 山鸡炖野果
    CookTurouDunYeguo,    // 兔肉炖野果
    CookWaterLuyu,
    CookSeaBirdDinner,   // 海鸟晚餐
    CookZhusunDunYunai,
    CookSercetPangxie,    //秘制螃蟹
    CookDelisLongxia,
    CookHaixianDacan,   //海鲜大餐
    Lubiao,    //路标
    YunshanLeafHouse,
    XiaTrap,    //虾陷阱
    CookMalaXiaolongxia,
    CookHexianhui,   //河鲜汇
    CookYeyaDunZushun,   // 野鸭肉炖竹笋
    CookYeweiYunaiZhou,
    CookFengmiBing,    //蜂蜜饼干
    CookFengmiJiang,
    /// <summary>
    /// Spelling is kept as is; renaming changes the name string that ToString and Enum.Parse use.
    /// </summary>
    Barrior,
    SnakeTrap,   //蛇陷阱
    WannengTrap,   //万能陷阱
    CookRenshentang,    //人参汤
    CookLanmeiShala,    //蓝莓沙拉
    CookZhushunShu,
    CookSnakeDunBie,    //蛇炖鳖
    CookGaoshanDunyu,     //高山炖鱼
    CookLanmeiXierouGao,
    ChuChongJi,    //除虫器
    DangerTrap,   //危险陷阱
    BadPiyi,   //残破披衣
    GoodPiyi,    //完整披衣
    WolfPiyi,    //野狼披衣
    EyuPiyi,
    BearPiyi,    //熊披衣
    Douli,    //斗笠
    Shipin,
    RainClothes,    //雨衣
    Hutui,   //护腿
    Shoe,    //鞋
    BoneNeedle,   //骨针
    Baozhu,    //宝珠
    XiyiTrap,
    CookHaiyangkuizeng,    // 海洋馈赠
    CookHuluobo,    //胡萝卜
    CookLingzhi,    //灵芝
    CookSeafish,    //海鱼
    CookTudoubing,    //土豆饼
    CookShexitunguo,
    FishingTool,    //钓鱼工具
    Boat,    //木船
    Fengbiao,
    PobuHouse,   //破布屋
    SharkTrap,   //鲨鱼陷阱
    CookSuanrongqiezi,    //蒜蓉茄子
    CookSuanrongkaohaixian,    // 蒜蓉烤海鲜
    CookSanzhisongshu,   //三只松鼠
    CookMushuyunai,
    SnowTrap,   //雪地陷阱
    SnowHouse,    //雪地屋
    CookCishen,    //刺参
    CookSnowDunyu,     //雪炖鱼
    CookXuelianYaotang,     //雪莲药汤
    SkinGood,    //更好的皮肤
    CookXiaoxiyiRouchuan,
    CookYeyuTang,
    CookKaoquanshu,
    CookTangjiangcaoCha,
    FamilyHouse,    //家庭屋
    LudouGrassTrap,
    CookYeziji,
    CookLudouHanbao,
    ShanlanWood,
    ShanlanStone,    //山岚石材
    ShanlanSnow,
    PiwuHouse,    //皮屋
    CookKaoyudacan,     //烤鱼大餐
    CookJianguoshala,     //坚果沙拉
    JieduJi,
    HeliTrap,
    CookBaimuerShala,
    CookShechiKaochuan,
    CookShibanMoguRou,
    TongjingTrap, SoilChameleon, BirdTrap2, FishingBoat3, BirdTrap, BigFlamingoTrap, SmallFrogTrap,
    WaterFlowerTrap, FishingHutTrap, FishingBoat2, IceFishingHut, StoneFish1, StoneShoreFlower,
    StoneSand, MapleChameleon, MapleSnakeTrap, RabbitTrap, FishingHut, ToadTrap, FishingBoat,
    IceTrap, SnowRabbitTrap, PigeonTrap, RainbowTrap, Table, Pottery, Cupboard, Wall, House, Trunk,
    FreezeCabinet, Well, DecorateShow, Stool, Bin, ShellTool, ToolBox, Door, StoneFurnace, Furnace,
    FlowerPottery, Tube, FlowerGuan, FlowerBigvase, Lamp, Hut, DryRack, Jewel, Torch, Stand, Shelf,
    Caveller, YujiBox, Statue, BambooGate, Tomb, BambooDoor, HutDoor, TreeSquare, MusicGarden, Hips,
    Waterfall, LightTrap, WallHole, CupboardStone, Box, Cabinet, duizhou, YaoGan, dunzi, yingdi,
    trap1, zhuchapit, trapShipkalshan
}
