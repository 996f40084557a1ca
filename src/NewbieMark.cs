/// <summary>
/// The newbie guide's marks.
/// </summary>
public enum NewbieMark
{
    none,
    touzi,
    fenying
}
