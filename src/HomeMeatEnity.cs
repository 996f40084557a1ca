/*
 * Shows an item's sprite at the item's world position, loading it by the item's name from the
 * texture/wuping bundle. If the bundle is missing, it returns without changing anything.
 */
using UnityEngine;

public class HomeMeatEnity : MonoBehaviour
{
	public void SetMeat(Wuping wp)
	{
		AssetBundle bundle = BuildAssetBundleResManager.instance.GetBundleResource("texture/wuping");
		if (bundle == null)
		{
			return;
		}
		this.meatSprite.sprite = bundle.LoadAsset<Sprite>(wp.wupName);
		// Scaling by 1/widthRatio makes the rendered width 0.003 units per texture pixel. For
		// example, at 100 pixels per unit widthRatio is about 3.33, giving a scale of 0.3.
		float widthRatio = this.meatSprite.sprite.bounds.size.x / (0.3f * 0.01f * (float)this.meatSprite.sprite.texture.width);
		this.meatSprite.transform.localScale = new Vector3(1f / widthRatio, 1f / widthRatio, 1f);
		this.meatSprite.transform.position = wp.objs[GameConstants.WUPING_INDEX_ITEM].transform.position;
	}

	public void Disable()
	{
		base.gameObject.SetActive(false);
	}

	public SpriteRenderer meatSprite;
}
