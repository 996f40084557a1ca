/// <summary>
/// Three kinds, numbered 0 to 2 in declaration order.
/// </summary>
public enum NituType
{
    LandNitu,
    WaterNitu,
    BigLandNitu
}
