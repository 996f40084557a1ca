/// <summary>
/// The place of a home thing.
/// </summary>
public partial class HomePlace
{
}
