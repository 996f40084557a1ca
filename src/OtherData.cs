/// <summary>
/// The newbie guide's state.
/// </summary>
public static class OtherData
{
    public static NewbieMark newbieLevel;

    public static int newbieNum;
}
