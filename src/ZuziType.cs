/// <summary>
/// How a zuzi is thrown.
/// </summary>
public enum ZuziType
{
    Normal,
    High
}
