/*
 * Extends the stay-hurt object: status 2 shows liehengObj and adds one to the shared
 * hasPlayFallTask count, and any other status hides this object once that count is above 4.
 */
using UnityEngine;

public class HideTaskBociwanaHuanjingWupi : BaseStayHurtWupi
{
	public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
	{
		base.BeShow(pos, scal, tag, status, isFirstBuild);
		if (status == 2)
		{
			this.liehengObj.SetActive(true);
			Singleton<GameIn>.Instance.hasPlayFallTask++;
		}
		else
		{
			if (Singleton<GameIn>.Instance.hasPlayFallTask > 4)
			{
				base.gameObject.SetActive(false);
			}
		}
	}

	public GameObject liehengObj;
}
