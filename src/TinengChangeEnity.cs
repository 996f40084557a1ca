using UnityEngine;

/// <summary>
/// One stat change; num may be negative to lower the stat.
/// </summary>
public class TinengChangeEnity
{
		public TinengChange tinengType;
		public float num;
}
