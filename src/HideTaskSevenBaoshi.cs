/*
 * One of the hide-task gems. On show it reads its index myEnd from orderInstr and sits at the
 * shared beginning target. GetTheBaoshi plays a sound and, the first time only, does the
 * following: it pulls the gem to within 15 units of the camera on x, enables all its sprites, and
 * spawns object 1007 at the create position for end. It then flies the gem in two x legs under
 * "baoshiDoing" plus a separate y move, timed by myEnd. Update fades xuanwoRender from that point
 * on. CheckCanFishBaoshi maps a point to a partition cell of the scene's map.
 */
using Cysharp.Threading.Tasks;
using DG.Tweening;
using UnityEngine;

public class HideTaskSevenBaoshi : BaseWupi
{
	private void Update()
	{
		if (startHide)
		{
			hideTime += Time.deltaTime;
			Color color = xuanwoRender.color;
			// Alpha is 1 - 2t: 0.5 at 0.25 s and 0 at 0.5 s, and it keeps falling below 0
			// afterward.
			color.a = 1f - hideTime * 2f;
			xuanwoRender.color = color;
		}
	}

	private Vector3 GetVectPos(int end)
	{
		// Every gem starts at the same point, whatever its index.
		return HideTaskBaoshiTarget.instance.GetBeginningTarget().position;
	}

	public bool CheckCanFishBaoshi(Vector3 fishPos)
	{
		// A point is shifted and scaled into grid indices, and the casts truncate toward zero.
		// Example with partitionLenth 1 and point (0,0): the column is 6.32 * 5.049921 ≈ 31.9,
		// giving 31, and the row is 5.09 * 4.815081 ≈ 24.5, giving 24.
		return MainControl.mapInfos[sceneId].ispartition[(int)((fishPos.x + 6.32f) * 5.049921f / MainControl.mapInfos[sceneId].partitionLenth), (int)((fishPos.y + 5.09f) * 4.815081f / MainControl.mapInfos[sceneId].partitionLenth)];
	}

	public void GetTheBaoshi(int end)
	{
		MainControl.instance.PlayOtherMusic(MainControl.instance.baoshiAudio);
		// startHide makes the flight happen once; later calls only replay the sound.
		if (!startHide)
		{
			startHide = true;
			baoshiCome = true;
			DOTween.Kill("baoshiDoing", false);
			// Example: with camera x 30 and gem x 10, the gap of 20 exceeds 15, so the gem's local
			// position becomes (15, 175).
			if (Camera.main.transform.position.x - transform.position.x > 15f)
			{
				transform.localPosition = new Vector3(Camera.main.transform.position.x - 15f, 175f, 0f);
			}
			else if (Camera.main.transform.position.x - transform.position.x < -15f)
			{
				transform.localPosition = new Vector3(Camera.main.transform.position.x + 15f, 175f, 0f);
			}
			targetPos = HideTaskBaoshiTarget.instance.GetTargetPos(myEnd, transform.position);
			SpriteRenderer[] renderers = transform.GetComponentsInChildren<SpriteRenderer>(true);
			for (int i = 0; i < renderers.Length; i++)
			{
				renderers[i].enabled = true;
			}
			// end 8 marks the last gem: the count is set to 7 and glow "27" advances the step.
			if (end == 8)
			{
				HideTaskSystem.instance.nowBaoshiNumber = 7;
				HideTaskSystem.instance.UpdateGlow("27", "nextHideTaskStep", true);
			}
			BaseWupi baseWupi = WupingCreateScript.instance.GetWupi(1007, 175f, 0);
			// Indexes baoshiCreatePosList with end - 1, so end must be at least 1 and within the
			// list.
			baseWupi.BeShow(new Vector3(HideTaskSystem.instance.baoshiCreatePosList[end - 1].x, HideTaskSystem.instance.baoshiCreatePosList[end - 1].y, 0f), 1f, "Untagged", 0, false);
			targetPos = HideTaskBaoshiTarget.instance.GetTargetPos(myEnd, transform.position);
			// myEnd 4 or lower sends the first leg to MainControl x - 7.8 over 0.6 s; 5 goes to
			// -5.5, 6 to +3.5, and 7 or higher to +1.7. The second leg goes to the camera's x. The
			// y move drops to targetPos.y - 165 over 1.6 s, 1.8 s for 7, or 2.3 s above 7.
			if (myEnd <= 4)
			{
				DOTween.Sequence().Append(transform.DOLocalMoveX(MainControl.instance.transform.position.x - 7.8f, 0.6f, false).SetEase(Ease.Linear)).Append(transform.DOLocalMoveX(Camera.main.transform.position.x, 0.5f, false).SetEase(Ease.Linear)).SetId("baoshiDoing");
				transform.DOLocalMoveY(targetPos.y - 165f, 1.6f, false).SetEase(Ease.Linear);
			}
			else if (myEnd <= 5)
			{
				DOTween.Sequence().Append(transform.DOLocalMoveX(MainControl.instance.transform.position.x - 5.5f, 0.8f, false).SetEase(Ease.Linear)).Append(transform.DOLocalMoveX(Camera.main.transform.position.x, 0.5f, false).SetEase(Ease.Linear)).SetId("baoshiDoing");
				transform.DOLocalMoveY(targetPos.y - 165f, 1.6f, false).SetEase(Ease.Linear);
			}
			else if (myEnd <= 6)
			{
				DOTween.Sequence().Append(transform.DOLocalMoveX(MainControl.instance.transform.position.x + 3.5f, 0.8f, false).SetEase(Ease.Linear)).Append(transform.DOLocalMoveX(Camera.main.transform.position.x, 0.5f, false).SetEase(Ease.Linear)).SetId("baoshiDoing");
				transform.DOLocalMoveY(targetPos.y - 165f, 1.6f, false).SetEase(Ease.Linear);
			}
			else if (myEnd <= 7)
			{
				DOTween.Sequence().Append(transform.DOLocalMoveX(MainControl.instance.transform.position.x + 1.7f, 0.8f, false).SetEase(Ease.Linear)).Append(transform.DOLocalMoveX(Camera.main.transform.position.x, 0.8f, false).SetEase(Ease.Linear)).SetId("baoshiDoing");
				transform.DOLocalMoveY(targetPos.y - 165f, 1.8f, false).SetEase(Ease.Linear);
			}
			else
			{
				DOTween.Sequence().Append(transform.DOLocalMoveX(MainControl.instance.transform.position.x + 1.7f, 0.8f, false).SetEase(Ease.Linear)).Append(transform.DOLocalMoveX(Camera.main.transform.position.x, 0.8f, false).SetEase(Ease.Linear)).SetId("baoshiDoing");
				transform.DOLocalMoveY(targetPos.y - 165f, 2.3f, false).SetEase(Ease.Linear);
			}
		}
	}

	public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
	{
		base.BeShow(pos, scal, tag, status, isFirstBuild);
		myEnd = int.Parse(orderInGame.orderInstr);
		transform.localPosition = GetVectPos(myEnd);
	}

	public override void BeHidden()
	{
		// Hiding destroys the gem instead of calling the base hide.
		Destroy(gameObject);
	}

	public HideTaskSevenBaoshi()
	{
	}

	public SpriteRenderer xuanwoRender;

	private Vector3 targetPos;

	private bool startHide;

	private float hideTime;

	private bool baoshiCome;
}
