/// <summary>
/// The place of a home thing.
/// </summary>
public class HomePlace
{
}
