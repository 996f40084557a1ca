using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// An entity's kit: the brushes it has, each once.
/// </summary>
public class XKsMgr
{
    public List<string> equipped = new List<string>();

    public void EquipKS(XkShuashaUsageEntityForTask ks)
    {
        if (!this.equipped.Contains(ks.path))
        {
            this.equipped.Add(ks.path);
            Debug.Log("equipped " + ks.path);
        }
    }
}
