using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The home screen's shared parts: the gold, the tip of a bought shop thing, the guide canvas,
/// the phone number canvas and the item detail panel.
/// </summary>
public class UIMgr : MonoBehaviour
{
    public static UIMgr instance;

    public NewBieGuideManager mainCanvasCtrl;

    public GameObject shoujihaomaluruCanvas;

    public TikuItemDetailPanel tikuItemDetailPanel;

    public Text shopThingText;

    public DBManager gold
    {
        get { return DBManager.instance; }
    }

    private void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Shows which shop thing was bought.
    /// </summary>
    public void ShowShopThing(int id)
    {
        this.shopThingText.text = ((ShopThing)id).ToString();
        this.shopThingText.gameObject.SetActive(true);
    }
}
