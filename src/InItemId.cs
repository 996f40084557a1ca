/// <summary>
/// The things of the gourd quest, by their item id in the player's bag.
/// </summary>
public enum InItemId
{
    无 = 0,
    水 = 601,
    橙宝石 = 611,
    黄宝石 = 612,
    绿宝石 = 613,
    红宝石 = 614,
    紫宝石 = 615,
    橙葫芦 = 621,
    红葫芦 = 622,
    紫葫芦 = 623,
    紫色葫芦 = 624,
    七彩葫芦 = 625
}
