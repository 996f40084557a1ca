/*
 * A gourd object that, once built, draws a faint sprite on a marker under the shared "huluEye"
 * transform. When a "people" collider enters, the game is flagged busy, and a gourd that is not
 * yet fully visible is revealed after half a second. PutBaoshiOn stops the running tweens and
 * glides the gem onto the gourd; ShakeTheHulu then adds temporary scale and rotation tweeners.
 * EndShakeTheHulu removes those tweeners after one second and calls the ExtraHuluEndShake hook.
 * Subclasses call BaseTriggerEnter from their own trigger handlers after their own checks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Cysharp.Threading.Tasks;
using DG.Tweening;
using UnityEngine;

public partial class BaseHuluWupi : BaseWupi
{
	protected void BaseTriggerEnter(Collider collider)
	{
		if (collider.CompareTag("people"))
		{
			// The busy flag is raised on every "people" entry; the subclasses test it before
			// calling PutBaoshiOn, which clears it.
			InputScript.instance.ifInBusy = true;
			if (!allVisible)
			{
				// The reveal is delayed by half a second in EndSuccessGetHulu.
				SuccessGetHulu();
			}
		}
	}

	public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
	{
		base.BeShow(pos, scal, tag, status, isFirstBuild);
		Init();
	}

	private void Init()
	{
		// Takes the first child whose name contains this entity's name; if no child matches, the
		// sprite goes on the "huluEye" transform itself.
		Transform marker = PlayerSystemScript.instance.GetTransform("huluEye");
		for (int i = 0; i < marker.childCount; i++)
		{
			Transform child = marker.GetChild(i);
			if (child.name.Contains(orderInGame.enity.name))
			{
				marker = child;
				break;
			}
		}
		// Both branches draw the same sprite, named by orderInstr, at alpha 0.3. Only the
		// not-yet-visible case also tags the renderer's transform with card_name "lulu_hide", and
		// only in the main scene at hide-task steps 5 to 30 inclusive.
		if (!wuping.allVisible)
		{
			// An existing renderer is reused, as below: a second one cannot be added.
			SpriteRenderer spriteRenderer = marker.GetComponent<SpriteRenderer>();
			if (spriteRenderer == null)
			{
				spriteRenderer = marker.gameObject.AddComponent<SpriteRenderer>();
			}
			spriteRenderer.sprite = UnityTools.FindSprite2(orderInGame.orderInstr);
			spriteRenderer.color = new Color(1f, 1f, 1f, 0.3f);
			if (loadxml.load.MainScene && HideTaskSystem.instance.hideTaskStep >= 5 && HideTaskSystem.instance.hideTaskStep <= 30)
			{
				QHashtable hashtable = new QHashtable();
				hashtable.Add("card_name", "lulu_hide");
				hashtable.Add("tag_name", "yes");
				UnityTransVariable.instance.ChangeTransform(spriteRenderer.transform, hashtable, UnityTransVariable.OperateType.Add);
			}
		}
		else
		{
			SpriteRenderer spriteRenderer = marker.GetComponent<SpriteRenderer>();
			if (spriteRenderer == null)
			{
				spriteRenderer = marker.gameObject.AddComponent<SpriteRenderer>();
			}
			spriteRenderer.sprite = UnityTools.FindSprite2(orderInGame.orderInstr);
			spriteRenderer.color = new Color(1f, 1f, 1f, 0.3f);
		}
	}

	public void PutBaoshiOn()
	{
		InputScript.instance.ifInBusy = false;
		// "baoshiDoing" is the gem-flight id set in HideTaskSevenBaoshi, and "hulupaoGroup" is the
		// hide-loop id set in BlueHuluHideEnity; both are killed so the gem is not moved by two
		// tweens at once.
		DOTween.Kill("baoshiDoing", false);
		DOTween.Kill("hulupaoGroup", false);
		DOTween.Kill(wuping, false);
		// The shake starts only after the gem's 0.5 s OutCubic move ends.
		DOTween.Sequence().Append(baoshiEnity.transform.DOLocalMove(huluObj.localPosition, 0.5f, false).SetEase(Ease.OutCubic)).AppendCallback(new TweenCallback(ShakeTheHulu));
	}

	public void ShakeTheHulu()
	{
		// The tweener components are added fresh on each call; EndShakeTheHulu destroys them one
		// second later.
		huluScale = huluObj.gameObject.AddComponent<TweenScale>();
		huluRotation = huluObj.gameObject.AddComponent<TweenRotation>();
		huluScale.from = huluObj.transform.localScale;
		// Squash example: a scale of (1,1,1) pulses to (1.1,0.9,1) and back every 0.1 s, while the
		// rotation swings between +10 and -10 degrees on z every 0.16 s.
		huluScale.to = new Vector3(huluObj.transform.localScale.x + 0.1f, huluObj.transform.localScale.y - 0.1f, huluObj.transform.localScale.z);
		huluRotation.style = UITweener.Style.PingPong;
		huluScale.duration = 0.1f;
		huluRotation.duration = 0.16f;
		huluScale.style = UITweener.Style.PingPong;
		huluRotation.method = UITweener.Method.BounceIn;
		huluScale.method = UITweener.Method.BounceIn;
		huluRotation.from = new Vector3(0f, 0f, 10f);
		huluRotation.to = new Vector3(0f, 0f, -10f);
		huluScale.PlayForward();
		huluRotation.PlayForward();
		base.StartCoroutine(EndShakeTheHulu());
    }

	/// <summary>
	/// After a second of shaking the gourd stands as before and speaks.
	/// </summary>
	private IEnumerator EndShakeTheHulu()
	{
		yield return new WaitForSeconds(1f);
		// The ping-pong tweens can stop at any phase, so scale is restored from the saved start
		// value and rotation is zeroed.
		huluObj.localScale = huluScale.from;
		huluObj.localEulerAngles = Vector3.zero;
		UnityEngine.Object.Destroy(huluScale);
		UnityEngine.Object.Destroy(huluRotation);
		ExtraHuluEndShake();
	}

	/// <summary>
	/// A hidden gourd that the player reaches is found: it shows fully, with its marker.
	/// </summary>
	protected void SuccessGetHulu()
	{
		base.StartCoroutine(EndSuccessGetHulu());
    }

	private IEnumerator EndSuccessGetHulu()
	{
		yield return new WaitForSeconds(0.5f);
		wuping.allVisible = true;
		Init();
	}

	public virtual void ExtraHuluPutOne()
	{
	}

	public virtual void ExtraHuluEndShake()
	{
	}

	public virtual void TryDoing()
	{
	}

	public BaseHuluWupi()
	{
	}

	public HuluBaoshiEnity baoshiEnity;

	public Transform huluObj;

	public GameObject huluEye;

	public int myEnd;

	/// <summary>
	/// Set only while a shake runs; they are destroyed at its end.
	/// </summary>
	public TweenScale huluScale;

	public TweenRotation huluRotation;

	public Wuping huluType;
}
