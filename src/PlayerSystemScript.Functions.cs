using System.Collections.Generic;

/// <summary>
/// The player's function flags by number, which quests raise and their things handle.
/// </summary>
public partial class PlayerSystemScript
{
    private Dictionary<int, IntFunctionData> functions = new Dictionary<int, IntFunctionData>();

    public IntFunctionData GetIntFunctionData(int id)
    {
        IntFunctionData data;
        if (!this.functions.TryGetValue(id, out data))
        {
            data = new IntFunctionData();
            this.functions[id] = data;
        }
        return data;
    }
}
