/// <summary>
/// A story button of the home, shown while its story is open.
/// </summary>
public class HomeJuqingBtn
{
}
