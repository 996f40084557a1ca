/*
 * A gem socket: it maps needBaoshiType to the matching gem item, shows buttonObj while a "people"
 * collider is inside and the bag holds that gem, and hides it on exit. PutTheBaoshiOn removes the
 * gem from the bag, blocks touch and starts EndPutBaoshi. Init stores showEnd and the parent
 * gourd.
 */
using UnityEngine;

public partial class HuluBaoshiEnity : MonoBehaviour
{
	public void Init(int myEnd, BaseHuluWupi parent)
	{
		this.showEnd = myEnd;
		this.baseHulu = parent;
	}

	private void OnTriggerEnter(Collider collider)
	{
		if (collider.CompareTag("people"))
		{
			InItemId gemId;
			// Any Wuping outside these five falls back to 无, which is then looked up in the bag
			// like a gem.
			switch (this.needBaoshiType)
			{
			case Wuping.小柿子Orange:
				gemId = InItemId.橙宝石;
				break;
			case Wuping.小柿子Yellow:
				gemId = InItemId.黄宝石;
				break;
			case Wuping.小柿子Green:
				gemId = InItemId.绿宝石;
				break;
			case Wuping.小柿子Red:
				gemId = InItemId.红宝石;
				break;
			case Wuping.小柿子Purple:
				gemId = InItemId.紫宝石;
				break;
			default:
				gemId = InItemId.无;
				break;
			}
			if (Singleton<GameIn>.Instance.CheckBagHasThisId(gemId))
			{
				this.buttonObj.SetActive(true);
			}
		}
	}

	private void OnTriggerExit(Collider collider)
	{
		if (collider.CompareTag("people"))
		{
			this.buttonObj.SetActive(false);
		}
	}

	public void PutTheBaoshiOn()
	{
		if (Singleton<GameIn>.Instance.canTouch)
		{
			InItemId id;
			switch (this.needBaoshiType)
			{
			case Wuping.小柿子Orange:
				id = InItemId.橙宝石;
				break;
			case Wuping.小柿子Yellow:
				id = InItemId.黄宝石;
				break;
			case Wuping.小柿子Green:
				id = InItemId.绿宝石;
				break;
			case Wuping.小柿子Red:
				id = InItemId.红宝石;
				break;
			case Wuping.小柿子Purple:
				id = InItemId.紫宝石;
				break;
			default:
				id = InItemId.无;
				break;
			}
			Singleton<GameIn>.Instance.CutBagId(id);
			// Clearing canTouch makes the guard above reject further presses until something sets
			// it again.
			Singleton<GameIn>.Instance.canTouch = false;
			base.StartCoroutine(this.EndPutBaoshi());
		}
	}

	private int showEnd;

	public GameObject baoshiObj;

	public GameObject buttonObj;

	private BaseHuluWupi baseHulu;

	public Wuping needBaoshiType;
}
