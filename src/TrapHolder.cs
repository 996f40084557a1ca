using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A holder of caught things that a trap takes in when they meet.
/// </summary>
public class TrapHolder : MonoBehaviour
{
    public Dictionary<Wuping, int> catchThings = new Dictionary<Wuping, int>();

    public int grabNum;

    public bool keepWuping;

    public BaseTrapWupi lostTrap;

    /// <summary>
    /// The trap that could not take the holder's things.
    /// </summary>
    public void GoneFind(BaseTrapWupi trap, int reason)
    {
        this.lostTrap = trap;
    }
}
