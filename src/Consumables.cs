/// <summary>
/// The consumables that a reward gives, by name.
/// </summary>
public static class Consumables
{
    /// <summary>
    /// count of the named consumable: each counts one.
    /// </summary>
    public static int PropsForType(string name, int count)
    {
        return count;
    }
}
