/*
 * Restores the monkey tree according to the saved status when the object is shown. Status 1 plays
 * action 0 and freezes the tree, which also disables this object's 2D collider; status 2 only
 * plays action 0; any other status does nothing more. Hiding the object sets function data 67 to
 * 1.
 */
using Cysharp.Threading.Tasks;
using DG.Tweening;
using UnityEngine;

public class HideTaskMonkeyHelpChuansanjiaWupi : BaseWupi
{
	private void OnTriggerEnter(Collider collider)
	{
	}

	private void OnTriggerExit(Collider collider)
	{
	}

	public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
	{
		base.BeShow(pos, scal, tag, status, isFirstBuild);
		if (status == 1)
		{
			monkeyTree.BeAction(0);
			FrozenTree();
		}
		else if (status == 2)
		{
			monkeyTree.BeAction(0);
		}
	}

	public void FrozenTree()
	{
		gameObject.GetComponent<Collider2D>().enabled = false;
		monkeyTree.BeFrozen();
	}

	public override void BeHidden()
	{
		base.BeHidden();
		PlayerSystemScript.instance.GetIntFunctionData(67).nowData = 1;
	}

	public HideTaskMonkeyHelpChuansanjiaWupi()
	{
	}

	public GameObject monkeyObj;

	public HideTaskMonkeyAction monkeyTree;
}
