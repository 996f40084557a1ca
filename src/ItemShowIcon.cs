using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// An icon of the minimap at a thing's place, with the arrow that points to it.
/// </summary>
public class ItemShowIcon : MonoBehaviour
{
    public RectTransform rectPos;

    public GameObject arrow;

    public void FlushPosition(Vector3 pos)
    {
        base.transform.localPosition = pos;
    }

    public void SetOnlyImage(Image image, Sprite sprite)
    {
        image.sprite = sprite;
    }

    public void SetLittleMapIcon(Image image, bool little)
    {
    }
}
