using System.Collections;
using UnityEngine;

public partial class LookTextManager
{
	/// <summary>
	/// A frame after the text changes, the bubble and its back take the text's height, and at
	/// least 45.
	/// </summary>
	private IEnumerator UpdateContentHeight()
	{
		yield return null;
		float height = Mathf.Max(45f, this.textShow.sizeDelta.y + 20f);
		this.rect.sizeDelta = new Vector2(this.rect.sizeDelta.x, height);
		this.backHeightImage.sizeDelta = new Vector2(this.backHeightImage.sizeDelta.x, height);
	}
}
