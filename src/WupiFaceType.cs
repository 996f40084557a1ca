/// <summary>
/// The way a thing of the place faces.
/// </summary>
public enum WupiFaceType
{
    Normal
}
