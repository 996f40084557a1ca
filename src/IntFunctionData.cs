/// <summary>
/// A function flag's value: 1 raised, -1 handled.
/// </summary>
public class IntFunctionData
{
    public int nowData;
}
