/*
 * Plays a short floating notice for a Wuping that was gained, lost or spent. Each SetDetail*Enable
 * call shows the icon and a signed count with the localized name, snaps the text to its local
 * origin and starts a 1.5-second timer. FixedUpdate counts the timer down and places the text
 * above initPos, lowering it as the timer runs out. When a gain or cost notice ends, finishFly is
 * called on the view that StageManager.instance.order picks. ifCanShow reports whether a slot is
 * free for a new notice.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class DetailItem : MonoBehaviour
{
	private void Start()
	{
		// Captured once, in world space, at Start. FixedUpdate places the text relative to this
		// point, so moving the item after Start is not followed.
		this.initPos = new Vector2(this.detailText.rectTransform.position.x, this.detailText.rectTransform.position.y);
		base.StartCoroutine("LazyInit");
	}

	private IEnumerator LazyInit()
	{
		yield return null;
		yield break;
	}

	private void FixedUpdate()
	{
		if (this.showTime <= 0f)
		{
			return;
		}
		this.showTime -= Time.deltaTime;
		// The offset falls linearly with the timer. It is 7 units above initPos at showTime 1.5,
		// 3.5 at 0.75, and zero when the timer ends.
		this.detailText.transform.position = new Vector3(this.initPos.x, this.initPos.y + this.showTime / 1.5f * 7f, 0f);
		if (this.showTime <= 0f)
		{
			// Loss notices set neither flag, so only gains and costs reach finishFly. An order
			// outside 0–3 calls nothing.
			if (this.addCailiao || this.costCailiao)
			{
				switch (StageManager.instance.order)
				{
				case 0:
					DialogManager.instance.diaCailiaoViewEasy.finishFly();
					break;
				case 1:
					DialogManager.instance.diaCailiaoViewMid.finishFly();
					break;
				case 2:
					DialogManager.instance.diaCailiaoViewNormal.finishFly();
					break;
				case 3:
					DialogManager.instance.diaCailiaoViewHard.finishFly();
					break;
				}
			}
			// Clearing the flags here makes finishFly fire once per notice.
			this.addCailiao = false;
			this.costCailiao = false;
		}
	}

	public void SetDetailGetEnable(Wuping wp, int count)
	{
		this.detailImage.gameObject.SetActive(true);
		this.detailImage.sprite = SpriteCache.Instance.LoadIconSprite(wp.icon);
		this.detailText.rectTransform.localPosition = Vector3.zero;
		this.detailText.text = string.Concat(new object[]
		{
			"+",
			count,
			" ",
			LanguagesManager.Instance.GetValueByKey(wp.desc)
		});
		this.showTime = 1.5f;
		this.addCailiao = true;
	}

	public void SetDetailLoseEnable(Wuping wp, int count)
	{
		this.detailImage.gameObject.SetActive(true);
		this.detailImage.sprite = SpriteCache.Instance.LoadIconSprite(wp.icon);
		this.detailText.rectTransform.localPosition = Vector3.zero;
		this.detailText.text = "-" + count + " " + LanguagesManager.Instance.GetValueByKey(wp.desc);
		this.showTime = 1.5f;
	}

	public void SetDetailCostEnable(Wuping wp, int count)
	{
		this.detailImage.gameObject.SetActive(true);
		this.detailImage.sprite = SpriteCache.Instance.LoadIconSprite(wp.icon);
		this.detailText.rectTransform.localPosition = Vector3.zero;
		this.detailText.text = "-" + count + " " + LanguagesManager.Instance.GetValueByKey(wp.desc);
		this.showTime = 1.5f;
		this.costCailiao = true;
	}

	/// <summary>
	/// Clears both the gain and the cost, so a later loss notifies nothing.
	/// </summary>
	public void SetDetailDisable()
	{
		this.detailImage.gameObject.SetActive(false);
		this.detailText.text = string.Empty;
		this.showTime = 0f;
		this.addCailiao = false;
		this.costCailiao = false;
	}

	/// <summary>
	/// True once the timer has run out, or if it was never started.
	/// </summary>
	public bool ifCanShow()
	{
		return this.showTime <= 0f;
	}

	public Image detailImage;

	public Text detailText;

	private float showTime;

	private Vector2 initPos;

	private Vector3 init3dPos;

	private RectTransform myRect;

	public RectTransform targetRect;

	private bool addCailiao;

	private bool costCailiao;
}
