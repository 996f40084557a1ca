using UnityEngine;

/// <summary>
/// A training point made of parts (its children) that the player clears one by one.
/// </summary>
public class RootGroup : MonoBehaviour
{
	/// <summary>
	/// True when none of the parts is shown any more.
	/// </summary>
	public bool isAllHide()
	{
		foreach (Transform child in base.transform)
		{
			if (child.gameObject.activeSelf)
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// The group's task is done once all its parts are hidden.
	/// </summary>
	public bool IsAllHideDone()
	{
		return this.isAllHide();
	}
}
