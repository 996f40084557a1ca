/*
 * Holds the shared instance that the touch handler drives, along with the four throw components
 * and trajectory fields. InitParam waits 0.3 s, sets the zuzi throw type from CombineData, logs
 * the setup and initialises one throw component chosen by the people type.
 */
using System.Collections;
using UnityEngine;

public class PeopleActionTail : MonoBehaviour
{
	private void Awake()
	{
		PeopleActionTail.instance = this;
	}

	private IEnumerator InitParam()
	{
		yield return new WaitForSeconds(0.3f);
		PeopleActionTail.instance.throwZuzi.throwType = CombineData.GetZuziType();
		UnityEngine.Debug.Log("投掷数据:" + PeopleActionTail.instance.throwZuzi.throwType);
		UnityEngine.Debug.Log("人物类型:" + Vars.PeopleData.ATNType);
		UnityEngine.Debug.Log("楚娃献祭:" + CombineData.HaveChuwaJade());
		// Enum values are compared by their underlying numbers: Slinger and Thrower use stone,
		// Bomber uses baozhu, other types above None use arrow, and None or lower uses zuzi.
		if (Vars.PeopleData.ATNType > SoldierType.None)
		{
			switch (Vars.PeopleData.ATNType)
			{
			case SoldierType.Slinger:
			case SoldierType.Thrower:
				this.throwStone.Init();
				break;
			case SoldierType.Bomber:
				this.throwBaozhu.Init();
				break;
			default:
				this.throwArrow.Init();
				break;
			}
		}
		else
		{
			this.throwZuzi.Init();
		}
		yield break;
	}

	public void ReadyShoot(float x, float y)
	{
	}

	public void MoveShoot(float x, float y)
	{
	}

	public void ForeachDraw()
	{
	}

	public void ResetShoot()
	{
	}

	private void DrawThink(Vector3 pos, float xp, float yp, int id)
	{
	}

	/// <summary>
	/// Turns a point local to this object into world space.
	/// </summary>
	private Vector3 ToTruePos(Vector3 oldPos)
	{
		return base.transform.TransformPoint(oldPos);
	}

	public void ThrowStone()
	{
	}

	public void ThrowZuzi()
	{
	}

	public void ThrowArrow()
	{
	}

	public void ThrowBaozhu()
	{
	}

	/// <summary>
	/// Assigned in Awake; the touch handler reads it on every press, drag and release, so this
	/// Awake must run before any input arrives.
	/// </summary>
	public static PeopleActionTail instance;

	public Transform startPoint;

	public Transform[] points;

	public Transform[] floorTail;

	private LineRenderer lineRender;

	private Vector3[] lines;

	private float myPower;

	private float stoneSpeed;

	private float xPower;

	private float yPower;

	public ThrowStone throwStone;

	public ThrowZuzi throwZuzi;

	public ThrowArrow throwArrow;

	public ThrowBaozhu throwBaozhu;
}
