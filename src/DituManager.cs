/*
 * Drives the in-game map overlay and the state of its button. Every way of opening goes through
 * TrueOpenDitu, which shows dituMengban and lets ShowBuildThings ask DiTuIconManager for one icon
 * per building in WFC_Core's list that the unlock and visit records do not exclude, then centres
 * the map on the player. A temporary purchase starts a 30-minute countdown in tempTime. Update
 * runs it down and then sets the button to show either the free-use count or the lock. Several
 * other singletons are read while opening, so they must already exist.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DituManager : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake, so the last instance to wake is the one other classes reach.
    /// </summary>
    public static DituManager instance;

    public GameObject dituMengban;
    public GameObject dituBiankuang;
    public RectTransform ditu;
    public RectTransform dituOut;
    public RectTransform stayPoint;
    private float w;
    private float h;
    private float left;
    private float right;
    private float top;
    private float bottom;

    private Dictionary<string, RectTransform> dituIcons;
    public Transform iconParent;

    private int dituStatus = 0;

    public Image dituBtnIcon;
    public Text dituBtnNum;

    /// <summary>
    /// Seconds left on the temporary map; 0 means no countdown is running, which both Update and
    /// FirstRechargeLockDitu test.
    /// </summary>
    private float tempTime=0;
    private float tempBetween = 1200f;
    public int freeMapTime;
    private float freeMapCountTime;

    void Awake()
    {
        instance = this;
    }

    public void FirstRechargeLockDitu() {
        // Child 1 of the overlay is shown only when no countdown runs and no free use is left;
        // with freeMapTime 2 nothing changes here.
        if(tempTime==0f&&freeMapTime<=0) {
            dituMengban.transform.GetChild(1).gameObject.SetActive(true);
        }
    }

    void Init()
    {
        // Caches the map size and the edges of dituOut as its centre plus or minus half its size;
        // localPosition.x 0 and sizeDelta.x 800 give left -400 and right 400.
        w = ditu.sizeDelta.x;
        h = ditu.sizeDelta.y;
        left = dituOut.transform.localPosition.x - dituOut.sizeDelta.x / 2;
        right = dituOut.transform.localPosition.x + dituOut.sizeDelta.x / 2;
        top = dituOut.transform.localPosition.y + dituOut.sizeDelta.y / 2;
        bottom = dituOut.transform.localPosition.y - dituOut.sizeDelta.y / 2;

        dituIcons = new Dictionary<string, RectTransform>();
        int childCount = iconParent.childCount;
        for (int i = 0; i < childCount; i++)
        {
            // Icons are keyed by GameObject name, so two children with the same name make
            // Dictionary.Add throw.
            dituIcons.Add(iconParent.GetChild(i).gameObject.name, iconParent.GetChild(i).GetComponent<RectTransform>());
        }
    }
    void StartCountFreeMap() {
        if(freeMapTime>0) {
            // 60 * 30 is 1800 seconds, because Update subtracts Time.deltaTime in seconds;
            // freeMapTime itself is not changed here.
            tempTime = 60 * 30;
            dituBtnIcon.sprite = Resources.Load("grid_icon/gridicon_temp_on",typeof(Sprite)) as Sprite;
            dituBtnNum.gameObject.SetActive(true);
            ShowFreeMapLeftTime();
            // Stores the local start time in PlayerPrefs as text in the given format.
            PlayerPrefs.SetString("lastTimeTime", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        }
    }
    public void ShowFreeMapLeftTime() {
        dituBtnNum.text = "x" + freeMapTime;
    }
    /// <summary>
    /// Counts the temporary map down; when it ends the button shows the free uses left, or the lock.
    /// </summary>
    void Update()
    {
        if(tempTime!=0f) {
            tempTime -= Time.deltaTime;
            if(tempTime<=0) {
                // Clamping to exactly 0 ends the countdown, since the outer check only runs while
                // tempTime is non-zero.
                tempTime = 0f;
                dituBtnIcon.sprite = Resources.Load("grid_icon/gridicon_temp_off", typeof(Sprite)) as Sprite;
                if(freeMapTime>0) {
                    dituBtnNum.gameObject.SetActive(true);
                    dituMengban.transform.GetChild(1).gameObject.SetActive(false);
                } else {
                    dituBtnNum.gameObject.SetActive(false);
                    dituMengban.transform.GetChild(1).gameObject.SetActive(true);
                }
            }
        }
    }

    public void OpenDitu() {
        TrueOpenDitu();
    }
    public void ForEverBuyDitu() {
        TrueOpenDitu();
        // Closes the newest entry in popList, which must exist and carry a SkinOpenPop; with an
        // empty list the index -1 throws.
        UIManager.instance.popList[UIManager.instance.popList.Count - 1].GetComponent<SkinOpenPop>().Close();
    }
    public void TempBuyDitu() {
        // With freeMapTime at 0 StartCountFreeMap does nothing, yet the map is still opened.
        StartCountFreeMap();
        TrueOpenDitu();
        UIManager.instance.popList[UIManager.instance.popList.Count-1].GetComponent<SkinOpenPop>().Close();
    }
    void TrueOpenDitu() {
        ExitManager.instance.AutoSaveGame(0.5f);
        dituMengban.SetActive(true);
        ShowBuildThings();
    }
    public void CloseDitu() {
        ExitManager.instance.CancleAutoSave();
        // The overlay is hidden only in the callback, after mapInfo.Close has finished.
        DiTuIconManager.instance.mapInfo.Close(()=> {
            dituMengban.SetActive(false);
        });
    }

    void ShowBuildThings() {
        foreach (var item in WFC_Core.instance.buildingsList) {
            // Slot-based buildings are keyed as "x_y" from houseSlots[0], so slot (3, 7) is looked
            // up as "3_7" in dituBuildMaps, and the icon goes at that corner tile's local
            // position.
            if(item.buildingType=="fleshhut"||item.buildingType=="ccouch") {
                if (!UnlockAllPlayer.instance.dituBuildMaps.ContainsKey(item.houseSlots[0].Item1.ToString() + "_" + item.houseSlots[0].Item2.ToString()))
                    DiTuIconManager.instance.CreateNewDituIcon(item.buildingType, V3ToV2(Map.instance.connerTiles[item.houseSlots[0].Item1][item.houseSlots[0].Item2].transform.localPosition));
            } else if (item.buildingType == "broken_machine2" || item.buildingType == "comefarfireplace" || item.buildingType == "bedroomcabinet1"&& GameDataManager.Instance.isChildScene) 
            {
                // Reached for broken_machine2 and comefarfireplace in any scene, but for
                // bedroomcabinet1 only when isChildScene holds, because && binds tighter than ||
                // in the condition above.
                int x, y;
                if (item.buildingType == "bedroomcabinet1")
                {
                    // bedroomcabinet1 checks unlockPoint with fork_point truncated to int, while
                    // its dituBuildMaps key and icon position still come from houseSlots[0].
                    x = (int)item.fork_point.x;
                    y = (int)item.fork_point.y;
                }
                else
                {
                    x = item.houseSlots[0].Item1;
                    y = item.houseSlots[0].Item2;
                }
                if (WifiMapsManager.instance.unlockPoint.Contains(x + "_" + y))
                    continue;
                if (!UnlockAllPlayer.instance.dituBuildMaps.ContainsKey(item.houseSlots[0].Item1.ToString() + "_" + item.houseSlots[0].Item2.ToString()))
                    DiTuIconManager.instance.CreateNewDituIcon(item.buildingType, V3ToV2(Map.instance.connerTiles[item.houseSlots[0].Item1][item.houseSlots[0].Item2].transform.localPosition));
            }
            else {
                // giftcase2 is skipped once its point is in unlockPoint: fork_point in a child
                // scene, where whole-number floats format without decimals so 3 becomes "3", and
                // houseSlots[1] elsewhere.
                if(item.buildingType=="giftcase2") {
                    if (GameDataManager.Instance.isChildScene)
                    { if (WifiMapsManager.instance.unlockPoint.Contains(item.fork_point.x + "_" + item.fork_point.y)) continue; }
                    else if (WifiMapsManager.instance.unlockPoint.Contains(item.houseSlots[1].Item1 + "_" + item.houseSlots[1].Item2)) continue;
                }
                // Every other building is tracked by transform name in visitedDituMaps and placed
                // at its own local position.
                if (!UnlockAllPlayer.instance.visitedDituMaps.Contains(item.transform.name))
                    DiTuIconManager.instance.CreateNewDituIcon(item.buildingType, V3ToV2(item.transform.localPosition));
            }
        }
        DiTuIconManager.instance.SpecialMap();
        HeadPosManager head = GameObject.Find("people_0").GetComponent<HeadPosManager>();
        // Moves this RectTransform opposite to the player's head so the player sits near the
        // centre, shifted up by 4; curX 10 and curY 5 give (-10, -1).
        GetComponent<RectTransform>().localPosition = new Vector3(-head.curX, -head.curY + 4f);
    }

    Vector2 V3ToV2(Vector3 pos) {
        // Drops z, since icons are placed by x and y only.
        return new Vector2(pos.x, pos.y);
    }
}
