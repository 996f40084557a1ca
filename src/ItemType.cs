/// <summary>
/// The kinds of things that are counted as the player collects them.
/// </summary>
public enum ItemType
{
    Box,
    Gold_Box,
    Multi_Box,
    Marble_Box,
    Full_Marble_Box
}
