using UnityEngine;

/// <summary>
/// A river point's effect on the water.
/// </summary>
public class WaterFire : MonoBehaviour
{
	/// <summary>
	/// Moves the effect under the river, keeping its place in the world.
	/// </summary>
	public void ResetParentEffect(Transform parent)
	{
		base.transform.SetParent(parent, true);
	}
}
