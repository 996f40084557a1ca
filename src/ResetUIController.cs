using System.Collections.Generic;

/// <summary>
/// HUD parts hidden by the story: a part stays hidden while any holder (by its hash) hides it.
/// </summary>
public static class ResetUIController
{
    public enum ResetUI
    {
        killSkillButton
    }

    private static Dictionary<ResetUI, HashSet<int>> holders = new Dictionary<ResetUI, HashSet<int>>();

    public static void AddHideUIUnique(ResetUI ui, int hash)
    {
        if (!holders.ContainsKey(ui))
        {
            holders[ui] = new HashSet<int>();
        }
        holders[ui].Add(hash);
    }

    public static void RemoveHideUIUnique(ResetUI ui, int hash)
    {
        if (holders.ContainsKey(ui))
        {
            holders[ui].Remove(hash);
        }
    }

    public static bool IsHidden(ResetUI ui)
    {
        return holders.ContainsKey(ui) && holders[ui].Count > 0;
    }
}
