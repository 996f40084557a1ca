using System.Collections;
using UnityEngine;

public partial class MoveControl
{
	/// <summary>
	/// Ends the lock of SetLazyControl after its time, unless a press has ended it before.
	/// </summary>
	private IEnumerator LazyReset(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		this.lazyControl = false;
	}
}
