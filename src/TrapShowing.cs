/*
 * Public fields with no logic: BuildThing and Wuping references, a flag, a distance, and an int
 * for each Wuping.
 */
using System.Collections.Generic;

public partial class TrapShowing {
	public BuildThing trapbt;
	public Wuping trapwp;
	public bool trapIsWp;
	public float distance;
	public Dictionary<Wuping, int> animals;
}
