using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A trap kind's catches for the trap strip: the kind (trapType, as trapwp) and, for each trap of
/// it, its place and what it caught.
/// </summary>
public partial class TrapShowing
{
    public class TrapShowPosAndNum
    {
        public Vector3 pos;

        public Dictionary<Wuping, int> anis;

        public TrapShowPosAndNum(Vector3 pos, Dictionary<Wuping, int> anis)
        {
            this.pos = pos;
            this.anis = anis;
        }
    }

    public List<TrapShowPosAndNum> posAndNum = new List<TrapShowPosAndNum>();

    public TrapShowing(Wuping trap)
    {
        this.trapwp = trap;
        this.trapIsWp = true;
        this.animals = new Dictionary<Wuping, int>();
    }

    public Wuping trapType
    {
        get { return this.trapwp; }
    }
}
