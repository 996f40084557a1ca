using System;

public static class GameConfig
{
    /// <summary>
    /// The analytics name of each shop thing's purchase, by its type.
    /// </summary>
    public static string[] item_BuyInfo = Array.ConvertAll(Enum.GetNames(typeof(ShopThing)), name => "buy_" + name + "_");
}
