/// <summary>
/// The two result kinds that the code board formats differently.
/// </summary>
public enum TempBoardType
{
    BUJIUMEGAGOT,
    BUJIUNOVAGOT
}
