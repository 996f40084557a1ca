/*
 * After the base BeShow, gives the hidden thing's object name and its Wupi tag the same fixed
 * string.
 */
using UnityEngine;

public class HideTaskChuansanjiaFindThingWupi : BaseWupi
{
	public GameObject hideThing;

	public GameObject chuanSanjia;

	public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
	{
		base.BeShow(pos, scal, tag, status, isFirstBuild);
		hideThing.name = "ChuanSanjiaHideThing";
		hideThing.GetComponent<Wupi>().tag = "ChuanSanjiaHideThing";
	}
}
