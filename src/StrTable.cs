/// <summary>
/// The keys of texts in Resources/Lang.txt that the ranking names: the maps.
/// </summary>
public static class StrTable
{
    public const string D_map_Day_Pingyuan = "D_map_Day_Pingyuan";

    public const string D_map_Day_Shamo = "D_map_Day_Shamo";

    public const string D_map_Day_Ningjing = "D_map_Day_Ningjing";
}
