/// <summary>
/// Six values whose names recur in BuildThing, with Piyi as a suffix.
/// </summary>
public enum Clothes
{
    Piyi,
    Douli,
    Shipin,
    RainClothes,
    Hutui,
    Shoe
}
