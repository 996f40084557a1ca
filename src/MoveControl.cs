/*
 * A virtual joystick that drives the player. Pointer events record the press point and a drag
 * offset, movePos, which is clamped to length 1 in units of iconFar. Each FixedUpdate turns that
 * offset into a move vector for PeoplePlayer.SetMoveAndFaceYScale. PcMove also reads WASD when
 * nothing is pressed, while PhoneMove reads only the drag; Awake and Start set isPhone false, so
 * PcMove is the path they leave active. SetLazyControl blocks input for a time, zeroing movement
 * and releasing the stick. Awake publishes the static instance.
 */
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public partial class MoveControl : MonoBehaviour, IPointerDownHandler, IEventSystemHandler, IPointerUpHandler, IPointerExitHandler, IDragHandler
{
	private void Awake()
	{
		MoveControl.instance = this;
		this.isPhone = false;
		this.rect = base.GetComponent<RectTransform>();
	}

	private void Start()
	{
		this.isPhone = false;
		this.rect = base.GetComponent<RectTransform>();
		// The center is half the rect's width and height. iconFar, the stick's reach, is 45% of
		// the width, so a 200-wide rect gives 90.
		this.centerPressPointer = new Vector2(this.rect.rect.width / 2f, this.rect.rect.height / 2f);
		this.iconFar = 0.45f * this.rect.rect.width;
		this.moveSpeed = 350f;
		this.basePointer.GetComponent<Image>().color = Color.white;
		this.movePointer.GetComponent<Image>().color = Color.white;
	}

	public void SetLazyControl(float waitTime)
	{
		this.lazyControl = true;
		// The flag is set before the coroutine starts, so the next FixedUpdate already blocks
		// input.
		base.StartCoroutine(this.LazyReset(waitTime));
	}

	private void FixedUpdate()
	{
		// While blocked, movement is zeroed every step and a held stick is released once, so the
		// player stops even with the finger down. A new press clears the flag.
		if (this.lazyControl)
		{
			this.movePos = Vector3.zero;
			if (this.isDown)
			{
				this.SetIconStop();
				this.isDown = false;
				this.movePointer.localPosition = this.centerPressPointer;
			}
			return;
		}
		if (this.isPhone)
		{
			this.PhoneMove();
			return;
		}
		this.PcMove();
	}

	private void PcMove()
	{
		Vector2 move = Vector2.zero;
		// For example, with iconFar 90, moveSpeed 350 and a 720-pixel-high screen, full deflection
		// gives a move of 350/90, about 3.89.
		if (this.isDown)
		{
			// The scale depends on moveSpeed and screen height against 720 px.
			move = new Vector2(this.movePos.x / (this.iconFar / this.moveSpeed * ((float)Screen.height / 720f)), this.movePos.y / (this.iconFar / this.moveSpeed * ((float)Screen.height / 720f)));
		}
		else if (Input.GetKey(KeyCode.A))
		{
			// Keys give fixed amounts divided by iconFar; with iconFar 90, A gives about -3.74 and
			// W about 2.33. Because of the else-if order, only one key counts: A over D, D over W,
			// and W over S.
			move += new Vector2(-336.5f / this.iconFar, 0f);
			this.SetIconMove();
		}
		else if (Input.GetKey(KeyCode.D))
		{
			move += new Vector2(336.5f / this.iconFar, 0f);
			this.SetIconMove();
		}
		else if (Input.GetKey(KeyCode.W))
		{
			move += new Vector2(0f, 209.5f / this.iconFar);
			this.SetIconMove();
		}
		else if (Input.GetKey(KeyCode.S))
		{
			move += new Vector2(0f, -209.5f / this.iconFar);
			this.SetIconMove();
		}
		else
		{
			// With no input, reachLeft is positive while the pointer is within reach of the center.
			float reachLeft = (this.iconFar - (Input.mousePosition - (Vector3)this.centerPressPointer).magnitude) * 1f / this.iconFar;
			// This reads movePos before it is cleared below, so the base keeps the opposite offset
			// only when the pointer is out of reach.
			this.basePointer.localPosition = ((reachLeft > 0f) ? Vector2.zero : (Vector2.zero + this.movePos * (-1f)));
			this.movePointer.localPosition = this.centerPressPointer;
			SceneManager.instance.player.GetComponent<PeoplePlayer>().SetMoveAndFaceYScale(Vector3.zero, 1f);
			this.movePos = Vector3.zero;
			this.SetIconStop();
		}
		// In the idle case this repeats the earlier zero-move call, because move is still zero.
		SceneManager.instance.player.GetComponent<PeoplePlayer>().SetMoveAndFaceYScale(move, 1f);
	}

	private void PhoneMove()
	{
		Vector2 move = Vector2.zero;
		if (this.isDown)
		{
			// Uses the same drag scaling as PcMove, and keys are ignored.
			move = new Vector2(this.movePos.x / (this.iconFar / this.moveSpeed * ((float)Screen.height / 720f)), this.movePos.y / (this.iconFar / this.moveSpeed * ((float)Screen.height / 720f)));
		}
		SceneManager.instance.player.GetComponent<PeoplePlayer>().SetMoveAndFaceYScale(move, 1f);
	}

	public void OnDrag(PointerEventData eventData)
	{
		// The offset from the press point is divided by iconFar and clamped to length 1. With
		// iconFar 90, dragging 180 px right gives (2, 0), which is clamped to (1, 0).
		this.movePos = Vector2.ClampMagnitude(((Vector2)Input.mousePosition - this.lastPressPointer) * (1f / this.iconFar), 1f);
		if (this.isDown)
		{
			// Compares the screen mouse position against centerPressPointer. At or beyond iconFar,
			// the base moves opposite to the drag by movePos times iconFar.
			if ((Input.mousePosition - (Vector3)this.centerPressPointer).magnitude >= this.iconFar)
			{
				this.basePointer.localPosition = new Vector2(this.movePos.x * -1f * this.iconFar, this.movePos.y * -1f * this.iconFar);
			}
			else
			{
				this.basePointer.localPosition = Vector2.zero;
			}
			this.movePointer.position = Input.mousePosition;
		}
	}

	public void OnPointerDown(PointerEventData eventData)
	{
		// The press position becomes the origin for drag offsets, and pressing lifts any lazy
		// block.
		this.lastPressPointer = Input.mousePosition;
		this.isDown = true;
		this.lazyControl = false;
		this.SetIconMove();
	}

	public void OnPointerUp(PointerEventData eventData)
	{
		// Release recentres both pointers and resets the press point, so movement stops on the
		// next step.
		this.movePointer.localPosition = this.centerPressPointer;
		this.isDown = false;
		this.basePointer.localPosition = this.centerPressPointer;
		this.lastPressPointer = this.centerPressPointer;
		this.lazyControl = false;
		this.SetIconStop();
	}

	public void OnPointerExit(PointerEventData eventData)
	{
		// Treated exactly like a release, so a finger sliding off the stick stops the player.
		this.movePointer.localPosition = this.centerPressPointer;
		this.isDown = false;
		this.basePointer.localPosition = this.centerPressPointer;
		this.lastPressPointer = this.centerPressPointer;
		this.lazyControl = false;
		this.SetIconStop();
	}

	private void SetIconMove()
	{
		if (this.moveImages == null)
		{
			return;
		}
		if (this.moveImages.Length < 4)
		{
			return;
		}
		// Only the first image's alpha is tested to skip redundant work, and it needs at least
		// four images.
		if (this.moveImages[0].color.a == 1f)
		{
			return;
		}
		this.moveImages[0].color = new Color(this.moveImages[0].color.r, this.moveImages[0].color.g, this.moveImages[0].color.b, 1f);
		this.moveImages[1].color = new Color(this.moveImages[1].color.r, this.moveImages[1].color.g, this.moveImages[1].color.b, 1f);
		this.moveImages[2].color = new Color(this.moveImages[2].color.r, this.moveImages[2].color.g, this.moveImages[2].color.b, 1f);
		this.moveImages[3].color = new Color(this.moveImages[3].color.r, this.moveImages[3].color.g, this.moveImages[3].color.b, 1f);
	}

	private void SetIconStop()
	{
		if (this.moveImages == null)
		{
			return;
		}
		if (this.moveImages.Length < 4)
		{
			return;
		}
		// Like SetIconMove, this tests only the first image, here against 0.5.
		if (this.moveImages[0].color.a == 0.5f)
		{
			return;
		}
		this.moveImages[0].color = new Color(this.moveImages[0].color.r, this.moveImages[0].color.g, this.moveImages[0].color.b, 0.5f);
		this.moveImages[1].color = new Color(this.moveImages[1].color.r, this.moveImages[1].color.g, this.moveImages[1].color.b, 0.5f);
		this.moveImages[2].color = new Color(this.moveImages[2].color.r, this.moveImages[2].color.g, this.moveImages[2].color.b, 0.5f);
		this.moveImages[3].color = new Color(this.moveImages[3].color.r, this.moveImages[3].color.g, this.moveImages[3].color.b, 0.5f);
	}

	public void Active()
	{
		base.gameObject.SetActive(true);
	}

	public void Disable()
	{
		// Resets the stick the same way as a release but leaves the object active.
		this.movePointer.localPosition = this.centerPressPointer;
		this.isDown = false;
		this.basePointer.localPosition = this.centerPressPointer;
		this.lastPressPointer = this.centerPressPointer;
		this.lazyControl = false;
		this.SetIconStop();
	}

	public static MoveControl instance;

	private bool isDown;

	public RectTransform basePointer;

	public RectTransform movePointer;

	private PeoplePlayer peoplePlayer;

	private Vector2 lastPressPointer;

	private Vector2 centerPressPointer;

	private RectTransform rect;

	/// <summary>
	/// Drag offset divided by iconFar with length at most 1; it is cleared when idle and while
	/// input is blocked.
	/// </summary>
	private Vector2 movePos;

	/// <summary>
	/// The stick's reach in pixels, set in Start.
	/// </summary>
	private float iconFar;

	private float moveSpeed;

	public Image[] moveImages;

	private bool isPhone;

	private bool lazyControl;
}
