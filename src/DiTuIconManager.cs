using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The map overlay's icons, under this object: one for each building not visited yet, made anew
/// each time the overlay opens. mapInfo is the overlay's panel.
/// </summary>
public class DiTuIconManager : MonoBehaviour
{
    public static DiTuIconManager instance;

    public SkinOpenPop mapInfo;

    private void Awake()
    {
        instance = this;
    }

    public void CreateNewDituIcon(string buildingType, Vector2 pos)
    {
        string iconName = buildingType + "_" + pos.x + "_" + pos.y;
        if (base.transform.Find(iconName) != null)
        {
            return;
        }
        GameObject icon = new GameObject(iconName);
        icon.AddComponent<RectTransform>();
        icon.AddComponent<Image>().sprite = Resources.Load("ditu_icon/" + buildingType, typeof(Sprite)) as Sprite;
        icon.transform.SetParent(base.transform, false);
        icon.transform.localPosition = pos;
    }

    /// <summary>
    /// The icons of a level's special places; these levels have none.
    /// </summary>
    public void SpecialMap()
    {
    }

    private void OnDisable()
    {
        for (int i = 0; i < base.transform.childCount; i++)
        {
            Object.Destroy(base.transform.GetChild(i).gameObject);
        }
    }
}
