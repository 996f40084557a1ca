using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The things the hunt brought in, each kept once, to be shown as new.
/// </summary>
public class facebookMgr : MonoBehaviour
{
    public List<int> newThings = new List<int>();

    public void AddNewThings(int id)
    {
        if (!this.newThings.Contains(id))
        {
            this.newThings.Add(id);
        }
    }
}
