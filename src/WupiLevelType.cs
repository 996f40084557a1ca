/// <summary>
/// The size of a thing of the place: plants, then creatures.
/// </summary>
public enum WupiLevelType
{
    SmallPlant,
    SmallLife,
    MiddleLife,
    Dilong
}
