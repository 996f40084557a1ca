/*
 * Turns a press, hold and drag on a UI element into aiming input for the shared PeopleActionTail
 * instance. A press counts only while some throw kind has an active cloth object; it shows the
 * arrow and starts a hold timer that FixedUpdate advances. Once the hold passes 0.35 s, the press
 * point becomes the aim centre and the shot is readied. Later drags take an angle and a power from
 * the pointer's offset to that centre, reshape the arrow and feed MoveShoot. Releasing, or leaving
 * the element after the hold, hides the arrow and resets the shot; frozenShoot makes drag, release
 * and exit return early.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections;

public class OnShootStayPressed : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerExitHandler, IDragHandler
{
	/// <summary>
	/// Set in Awake to the most recently woken handler, so other scripts reach it through this
	/// field.
	/// </summary>
	public static OnShootStayPressed instance;

	/// <summary>
	/// True from an accepted press until a release during the hold; drag, release and exit do
	/// nothing while it is false.
	/// </summary>
	public bool isDown;

	private Vector2 lastPressPointer;

	/// <summary>
	/// Aim origin in this rect's local space, set when the hold completes; every drag measures its
	/// offset from here.
	/// </summary>
	private Vector2 centerPressPointer;

	public bool frozenShoot;

	/// <summary>
	/// Seconds held since the press, counted in fixed steps; it stops growing once the hold
	/// completes.
	/// </summary>
	private float downTime;

	public RectTransform moveArrow;

	private RectTransform rect;

	/// <summary>
	/// True during the hold before the shot is readied: drags are ignored, and a release cancels
	/// the shot.
	/// </summary>
	private bool prePressDown;

	/// <summary>
	/// The press event, replayed by FixedUpdate to ready the shot and by CloseThrow to release it.
	/// </summary>
	private PointerEventData lastEventData;

	private void Awake()
	{
		OnShootStayPressed.instance = this;
		this.rect = base.GetComponent<RectTransform>();
		this.frozenShoot = false;
	}

	/// <summary>
	/// Releases the shot 0.1 s after the pointer leaves; clearing lastEventData makes any later run
	/// do nothing.
	/// </summary>
	private IEnumerator CloseThrow()
	{
		yield return new WaitForSeconds(0.1f);
		if (this.lastEventData != null)
		{
			this.OnPointerUp(this.lastEventData);
			this.lastEventData = null;
		}
		yield break;
	}

	private void OnEnable()
	{
		this.isDown = false;
		this.prePressDown = false;
		this.moveArrow.gameObject.SetActive(false);
	}

	/// <summary>
	/// With a 0.02 s fixed step, 18 increments bring downTime to 0.36 s, so the shot is readied on
	/// the next step.
	/// </summary>
	private void FixedUpdate()
	{
		if (this.prePressDown)
		{
			if (this.downTime > 0.35f)
			{
				this.prePressDown = false;
				if (this.lastEventData != null)
				{
					this.ReadyToShootNow(this.lastEventData);
				}
			}
			else
			{
				this.downTime += Time.fixedDeltaTime;
			}
		}
	}

	/// <summary>
	/// Gives the clockwise angle from +Y in 0..360: (1,0) gives 90, (0,-1) gives 180 and (-1,0)
	/// gives 270.
	/// </summary>
	private float Angle360(Vector3 to)
	{
		if (to.x >= 0f)
		{
			return Vector3.Angle(new Vector3(0f, 1f, 0f), to);
		}
		return 360f - Vector3.Angle(new Vector3(0f, 1f, 0f), to);
	}

	public void OnDrag(PointerEventData eventData)
	{
		if (!this.isDown)
		{
			return;
		}
		if (this.frozenShoot)
		{
			return;
		}
		if (this.prePressDown)
		{
			return;
		}
		Vector2 movePoint;
		RectTransformUtility.ScreenPointToLocalPointInRectangle(this.rect, eventData.position, eventData.pressEventCamera, out movePoint);
		float angle = this.Angle360(movePoint - this.centerPressPointer);
		float distance = Vector2.Distance(this.centerPressPointer, movePoint);
		// Within 50 units the distance gains 10 (0 to 10, 40 to 50); beyond 50 it drops to 30. So
		// power ranges from about 1.67 to 10.
		if (distance > 50f)
		{
			distance = 30f;
		}
		else
		{
			distance += 10f;
		}
		float power = 0.16666667f * distance;
		// Negated to match the sign used for the arrow's Z rotation below.
		Vars.__Direction = -angle;
		Vector2 normalized = (movePoint - this.centerPressPointer).normalized;
		float arcLength = 370f + 155f * power;
		float foldedAngle;
		if (angle > 180f)
		{
			foldedAngle = 360f - angle;
		}
		else
		{
			foldedAngle = angle;
		}
		// For power 5, arcLength is 1145 and spread about 27.99. Then 0.7 - spread is negative, so
		// steps and lowerBound are 0.
		float spread = 0.024444f * arcLength;
		int steps;
		if (0.7f - spread > 0f)
		{
			steps = (int)Mathf.Floor((0.7f - spread) * 360f);
		}
		else
		{
			steps = 0;
		}
		float lowerBound;
		if (steps / 360f != 30.6363642f)
		{
			lowerBound = (float)steps / 360f;
		}
		else
		{
			lowerBound = 0f;
		}
		float arcHeight = 0f;
		float ratio = foldedAngle / 360f - spread;
		if (lowerBound < ratio && ratio <= (float)steps / 360f)
		{
			// Mathf.Sin takes radians, so the angle in degrees is turned into radians.
			arcHeight = Mathf.Abs(arcLength * Mathf.Sin((90f - foldedAngle) * Mathf.Deg2Rad));
		}
		else
		{
			float sinFactor;
			float curveLength;
			if (0.25f < 0.7f - foldedAngle / 360f - spread)
			{
				sinFactor = 0.25f;
				// Mathf.Lerp clamps t to 0..1; with power 5, t = 1.765 - 23.53 is below 0, so the
				// outer Lerp returns the inner value.
				curveLength = Mathf.Lerp(Mathf.Lerp(arcLength, 0f, 0f), 370f, 1.7647059f - 4.7058821f * power);
			}
			else if (0.25f < 0.7f - foldedAngle / 360f + spread)
			{
				sinFactor = 0.7f - foldedAngle / 360f - spread;
				curveLength = Mathf.Lerp(Mathf.Lerp(arcLength, 0f, (0.25f - sinFactor) / 2f / spread), 370f, 1.7647059f - 4.7058821f * power);
			}
			else
			{
				sinFactor = 0.25f;
				curveLength = arcLength;
			}
			arcHeight = curveLength * Mathf.Sin(sinFactor * 360f * Mathf.Deg2Rad);
		}
		float rotationZ = 0f;
		this.moveArrow.eulerAngles = new Vector3(0f, 0f, -angle);
		this.moveArrow.transform.localPosition = new Vector3(normalized.x / 5f, normalized.y / 4f, 0f);
		// The arrow stretches along Y with arcLength; for example, 1145 gives a scale of 229.
		this.moveArrow.transform.localScale = new Vector3(1f, arcLength / 5f, 1f);
		this.moveArrow.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, rotationZ));
		float halfHeight = arcHeight / 2f;
		// For the High throw type, the vertical input is raised by 350, giving halfHeight - 5
		// instead of halfHeight - 355.
		if (PeopleActionTail.instance.throwZuzi.throwType == ZuziType.High)
		{
			PeopleActionTail.instance.MoveShoot(normalized.x * 10f, halfHeight - 355f + 350f);
		}
		else
		{
			PeopleActionTail.instance.MoveShoot(normalized.x * 10f, halfHeight - 355f);
		}
		this.lastPressPointer = movePoint;
	}

	/// <summary>
	/// Counts active cloth objects for each of the four throw kinds; if all counts are zero, the
	/// press is ignored and isDown stays false.
	/// </summary>
	public void OnPointerDown(PointerEventData eventData)
	{
		int stoneCount = 0;
		for (int i = 0; i < PeopleActionTail.instance.throwStone.cloth.Length; i++)
		{
			if (PeopleActionTail.instance.throwStone.cloth[i].activeSelf)
			{
				stoneCount++;
			}
		}
		int zuziCount = 0;
		for (int j = 0; j < PeopleActionTail.instance.throwZuzi.cloth.Length; j++)
		{
			if (PeopleActionTail.instance.throwZuzi.cloth[j].activeSelf)
			{
				zuziCount++;
			}
		}
		int arrowCount = 0;
		for (int k = 0; k < PeopleActionTail.instance.throwArrow.cloth.Length; k++)
		{
			if (PeopleActionTail.instance.throwArrow.cloth[k].activeSelf)
			{
				arrowCount++;
			}
		}
		int baozhuCount = 0;
		for (int l = 0; l < PeopleActionTail.instance.throwBaozhu.cloth.Length; l++)
		{
			if (PeopleActionTail.instance.throwBaozhu.cloth[l].activeSelf)
			{
				baozhuCount++;
			}
		}
		if (stoneCount == 0 && zuziCount == 0 && arrowCount == 0 && baozhuCount == 0)
		{
			return;
		}
		this.isDown = true;
		this.moveArrow.eulerAngles = new Vector3(0f, 0f, 0f);
		this.moveArrow.transform.localPosition = new Vector3(0f, 0f, 0f);
		this.moveArrow.transform.localScale = new Vector3(1f, 1f, 1f);
		this.moveArrow.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));
		this.moveArrow.gameObject.SetActive(true);
		// Starts the hold; FixedUpdate readies the shot from lastEventData once downTime passes
		// 0.35 s.
		this.prePressDown = true;
		this.downTime = 0f;
		this.lastEventData = eventData;
	}

	/// <summary>
	/// Sets the aim centre even when the arrow pointer is active; only the ReadyShoot call is
	/// skipped then.
	/// </summary>
	private void ReadyToShootNow(PointerEventData eventData)
	{
		RectTransformUtility.ScreenPointToLocalPointInRectangle(this.rect, eventData.position, eventData.pressEventCamera, out this.centerPressPointer);
		if (PeopleActionTail.instance.throwArrow.arrowPointer != null && PeopleActionTail.instance.throwArrow.arrowPointer.activeSelf)
		{
			return;
		}
		PeopleActionTail.instance.ReadyShoot(0f, 0f);
	}

	public void OnPointerUp(PointerEventData eventData)
	{
		if (!this.isDown)
		{
			return;
		}
		if (this.frozenShoot)
		{
			return;
		}
		// A release during the hold cancels the shot: it never readies, and the arrow hides.
		if (this.prePressDown)
		{
			this.prePressDown = false;
			this.isDown = false;
			this.moveArrow.gameObject.SetActive(false);
			return;
		}
		// Release after the hold ends the aim. isDown is left as it is and is cleared on the next
		// enable.
		this.moveArrow.gameObject.SetActive(false);
		PeopleActionTail.instance.ResetShoot();
	}

	public void OnPointerExit(PointerEventData eventData)
	{
		if (!this.isDown)
		{
			return;
		}
		if (this.frozenShoot)
		{
			return;
		}
		if (this.prePressDown)
		{
			return;
		}
		// Only an exit after a completed hold schedules a release; restarting the coroutine keeps
		// one pending 0.1 s delay.
		if (this.downTime < 0.35f)
		{
			return;
		}
		base.StopCoroutine("CloseThrow");
		base.StartCoroutine("CloseThrow");
	}
}
