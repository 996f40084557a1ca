/// <summary>
/// The list that DbAccess writes into its SQL text: names or values, one after another.
/// </summary>
public partial class DbAccess
{
    private string AddComma(string[] items)
    {
        return string.Join(",", items);
    }
}
