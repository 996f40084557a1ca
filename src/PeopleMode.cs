/// <summary>
/// Two modes: Child is 0 and Man is 1 by default.
/// </summary>
public enum PeopleMode
{
    Child,
    Man
}
