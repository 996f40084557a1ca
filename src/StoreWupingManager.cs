/*
 * Moves items between the player's bag and one placed storage object (a BaseYingdiWupi) and draws
 * the storage panel. OpenStoreList sets the target in lastStoreYingdi. On the first open it builds
 * one HandWupingItem row per known Wuping; later opens only refresh the counts. ListItems shows or
 * hides rows by the lookOne category and decides whether they can be clicked. StoreSomeThing and
 * StoreAllThings put bag counts into the target and take them out of the bag through
 * RemoveHandThing. DropLastSelectThing and GetLastSelectThing give stored counts back to the bag
 * after a random loss, so OpenStoreList must run before any of these calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;
using UnityEngine;
using Fan;

///箱子储物
public class StoreWupingManager : MonoBehaviour {
    /// <summary>
    /// Set in Awake, and other managers reach the panel only through this static reference; if
    /// several instances wake, the last one to wake is used.
    /// </summary>
    public static StoreWupingManager instance;
    //类别-数量
    private Dictionary<Wuping, HandWupingItem> storeThingsItems = new Dictionary<Wuping, HandWupingItem>();
    /// <summary>
    /// The row currently picked. HideActionBtn sets it to null, and StoreAllThings returns at once
    /// while it is null. GetLastSelectThing reads it directly, so a row must be picked before that
    /// call.
    /// </summary>
    public HandWupingItem lastSelectItem;

    /// <summary>
    /// The root of the panel. OpenStoreList and both Close methods show or hide it.
    /// </summary>
    public GameObject storeWupingList;

    /// <summary>
    /// Rows made on the first open are parented here, so the grid layout places them.
    /// </summary>
    public Transform gridParent;

    /// <summary>
    /// Prefab name, loaded from Resources under Prefabs/BaseItems/ once per row when the rows are
    /// first built.
    /// </summary>
    private String prefabName = "HandThingToStoreItems";

    /// <summary>
    /// ShowActionBtn shows both action buttons and HideActionBtn hides them.
    /// </summary>
    public GameObject dropBtn;

    public GameObject getBtn;

    /// <summary>
    /// The target of every store, drop and get call. Each OpenStoreList call replaces it.
    /// </summary>
    public BaseYingdiWupi lastStoreYingdi;

    //进行判断 0就展示1就是食物，2是工具，3是陷阱
    private int lookOne = 0;

    public GameObject lookShiwuBtn;

    public GameObject lookTrapBtn;

    public GameObject lookOtherBtn;

    /// <summary>
    /// Shows the target's NowCanStoreNum/CanStoreNumMax, for example 3/10, and is written only when
    /// the list opens.
    /// </summary>
    public Text storeNumText;

    public bool isDoingStore = false;


    private void Awake() {
        //初始化时赋值
        instance = this;
    }

    /// <summary>
    /// Hides only the panel. Unlike CloseStoreList, it leaves isDoingStore true and keeps the
    /// picked row's highlight.
    /// </summary>
    public void CloseStoreListForAnimalAttack() {
        storeWupingList.SetActive(false);
    }
    public void CloseStoreList() {
        storeWupingList.SetActive(false);
        isDoingStore = false;

        //选中的东西隐藏起来
        if (lastSelectItem != null) {
            // Only the highlight is reset here; lastSelectItem keeps its reference until
            // HideActionBtn runs on the next open.
            lastSelectItem.ChangeSelectBack(false);
        }

    }

    //查看物品类别
    public void SelectLookOne(int look) {
        // Stores the filter and then lists again with GameManager.instance.pindex, so the rows
        // become clickable only when that value is 1.
        this.lookOne = look;
        //刷新UI
        ListItems(GameManager.instance.pindex);

    }


    //进行样式过滤
    public void ListItems(int lk) {
        // lookOne 0, or any value outside 1 to 4, shows every row; 1 to 4 show only rows whose
        // FenLei equals lookOne. With lk == 1 the shown rows can be clicked and their text is
        // tinted by isInClass; any other lk makes them unclickable and white. Filtered-out rows
        // are only deactivated and stay in the dictionary.
        foreach (KeyValuePair<Wuping, HandWupingItem> item in storeThingsItems) {
            //进行类别过滤
            bool isRight;
            switch (lookOne) {
                case 0:
                    isRight = true;
                    break;
                case 1:
                    //展示食物
                    if (item.Key.FenLei == 1) {
                        isRight = true;
                    } else {
                        isRight = false;
                    }
                    break;
                case 2:
                    //展示工具
                    if (item.Key.FenLei == 2) {
                        isRight = true;
                    } else {
                        isRight = false;
                    }
                    break;
                case 3:
                    //展示陷阱
                    if (item.Key.FenLei == 3) {
                        isRight = true;
                    } else {
                        isRight = false;
                    }
                    break;
                case 4:
                    //展示建材
                    if (item.Key.FenLei == 4) {
                        isRight = true;
                    } else {
                        isRight = false;
                    }
                    break;
                default:
                    isRight = true;
                    break;
            }
            if (isRight) {
                if (lk == 1) {
                    //可以设置UI样式
                    item.Value.btn.interactable = true;
                    item.Value.textTable.color = FanTools.GetColorById(item.Key.isInClass);
                } else {
                    item.Value.btn.interactable = false;
                    item.Value.textTable.color = Color.white;
                }
                item.Value.gameObject.SetActive(true);
            } else {
                item.Value.gameObject.SetActive(false);
            }

        }
    }

    //打开储物列表
    public void OpenStoreList(BaseYingdiWupi storeYingdi) {
        isDoingStore = true;

        // The capacity text is set before anything else, from the new target's two counters.
        storeNumText.text = storeYingdi.NowCanStoreNum + "/" + storeYingdi.CanStoreNumMax;

        HandWupingItem nb;

        // The panel is shown first, and then ListItems(0) makes the existing rows unclickable. On
        // the very first open the dictionary is still empty, so that pass does nothing and the new
        // rows take their look from ChangeShow(0, false).
        storeWupingList.SetActive(true);

        //在打开时，全部刷让不可以进行点击
        ListItems(0);

        //StoreThingsItems
        if (storeThingsItems.Count == 0) {
            //初次放置
            foreach (KeyValuePair<Wuping, int> lu in WupingManager.instance.currentWupings) {
                //新建，并且自定义样式，判断是否可以点击

                nb = Instantiate(Resources.Load<HandWupingItem>("Prefabs/BaseItems/" + prefabName));

                // Rows are built only while the dictionary is empty, one per key of
                // WupingManager.instance.currentWupings. A Wuping added to currentWupings after
                // this never gets a row.
                nb.transform.SetParent(gridParent);

                //按照格子模式刷新UI样式
                nb.storeWuping = lu.Key;
                // The bag count is looked up by Wuping.Model in the saved hand things, with 0 when
                // the bag has none of it.
                if (MainsManager.instance.mainSave.handThings.ContainsKey(lu.Key.Model)) {
                    nb.storeThisNum = MainsManager.instance.mainSave.handThings[lu.Key.Model];
                } else {
                    nb.storeThisNum = 0;
                }



                nb.ChangeShow(0, false);
                // Rows are keyed by the Wuping object itself, so StoreAllThings must pass those
                // same keys to find its rows.
                storeThingsItems.Add(lu.Key, nb);
            }
        } else {
            //已经存在了，再打开时，刷新即可
            //对照储存的进行展示

            foreach (KeyValuePair<Wuping, HandWupingItem> item in storeThingsItems) {
                // On later opens each existing row gets the current bag count through AddNewThing,
                // falling back to 0.
                if (MainsManager.instance.mainSave.handThings.ContainsKey(item.Key.Model)) {
                    item.Value.AddNewThing(MainsManager.instance.mainSave.handThings[item.Key.Model]);
                } else {
                    item.Value.AddNewThing(0);
                }
            }
        }

        if (lastStoreYingdi != null) {
            // Both the previous target and the new one end up with needMakeNavMesh set to false.
            lastStoreYingdi.needMakeNavMesh = false;
        }


        // From here on, every store, drop and get call works on this target.
        lastStoreYingdi = storeYingdi;
        //锁定储存地迹，避免被时间删除,设置时间
        lastStoreYingdi.needMakeNavMesh = false;
        // DestroyTimeNum is set back to 0 each time the list opens on this target.
        lastStoreYingdi.DestroyTimeNum = 0;

        //取消选中上一个
        HideActionBtn();
    }

    //放置一个物品
    public bool StoreSomeThing(Wuping wp) {

        //转移到箱子里



        //证明装下，
        if (lastStoreYingdi.NowCanStoreNum >= 1) {


            //通用-如果箱子里有这个东西，加一，没有就新建
            if (lastStoreYingdi.storeWupings.ContainsKey(wp.Model)) {
                // Counts are keyed by Model, and the first unit of a kind adds its key with 1. For
                // example, storing Model 7 twice into an empty box gives {7: 2}.
                lastStoreYingdi.storeWupings[wp.Model] += 1;
            } else {
                lastStoreYingdi.storeWupings.Add(wp.Model, 1);
            }

            //包里-将包类的东西存出去
            RemoveHandThing(wp, 1);

            // One unit moves per call. The box count goes up before RemoveHandThing lowers the
            // bag.
            return true;
        } else {
            //显示背包没位置了
            BaseAlert.instance.ShowAlert("馆地里没有容纳新物品的位置了");
            // With no free room nothing moves, an alert is shown, and false is returned.
            return false;
        }
    }

    //放置多个种类的东西,一次只放置一个种类
    public void StoreAllThings(Dictionary<Wuping, int> all) {

        // Nothing happens until a row is picked.
        if (lastSelectItem == null) return;

        //先放置一个，看能不能放置

        //将这个东西给放到箱子里去,返回放置成功的数量
        int changeNum = lastStoreYingdi.StoreSomeThing(lastSelectItem.storeWuping, lastSelectItem.storeThisNum);

        // The target decides how many of the picked row's storeThisNum fit and returns that count.
        // The CheckTrigger store check runs only when that count is above zero.
        if (changeNum > 0) {
            CheckTrigger.instance.CheckStoreItems();
        }

        // The entry (one kind) is taken out of the bag by the count that went in, and its row keeps
        // the rest and is unpicked.
        foreach (KeyValuePair<Wuping, int> thing in all) {
            //循环

            //数据变化
            RemoveHandThing(thing.Key, changeNum);
            //展示变化
            storeThingsItems[thing.Key].AddNewThing(storeThingsItems[thing.Key].storeThisNum - changeNum);
            //取消选中样式
            storeThingsItems[thing.Key].Cancel();
        }




    }

    //移除自己背包东西-支持穿戴物品的移除-不会删除在使用的东西！
    private void RemoveHandThing(Wuping wp, int count) {
        //包类移除

        //删除物品背包数据
        MainsManager.instance.mainSave.handThings[wp.Model] -= count;
        //判断如果等于0了，就那csv里的wupings也移除了
        if (HandBoardController.instance.handWupings.ContainsKey(wp.Model)) {
            // The saved bag count above is always lowered, so wp.Model must already be in
            // mainSave.handThings, and a 0 entry stays there. The HandBoardController copy is
            // lowered only if it has the key, and the key is removed at 0 or below: 3 minus 3
            // removes it.
            HandBoardController.instance.handWupings[wp.Model] -= count;
            if (HandBoardController.instance.handWupings[wp.Model] <= 0) {
                HandBoardController.instance.handWupings.Remove(wp.Model);
            }
        }

    }


    //确认丢弃家园物品
    public void SureOrNotDropYingdiThing() {
        //提示家园物品无法捡回来
        SureOrNotManager.instance.DestroyYingdiOrNot(this.lastStoreYingdi);

    }

    /// <summary>
    /// Empties the whole target, not just the picked row, and is reached from
    /// SureOrNotManager.SureDrop after DestroyYingdiOrNot. For Wid 0 every stored kind, and for Wid
    /// 2 the one StoreThing, loses a random amount: GetCoeCountRandom is fed the two GetCoe
    /// factors, and the loss is capped at the stored count. The rest goes to the bag. The target is
    /// then removed from YingdiManager, recorded in isBoxOut and deactivated, whatever its Wid.
    /// </summary>
    public void DropLastSelectThing() {

        if (lastStoreYingdi.Wid == 0) {
            //是储物
            BaseStoreYingdiWupi by = (BaseStoreYingdiWupi)lastStoreYingdi;
            // The keys are copied with ToList because the loop writes into by.storeWupings;
            // walking a copy keeps those writes from breaking the enumeration.
            foreach (var key in by.storeWupings.Keys.ToList()) {

                int storeNum = by.storeWupings[key];

                // Kinds with nothing stored are skipped, so they get no roll and no grant of zero.
                if (storeNum == 0) continue;

                Wuping wp = WupingManager.instance.dicWupings[key];

                //系数判断
                float shuX = wp.GetCoe(null, true);
                float shuY = wp.GetCoe(null);


                // For example, with 5 stored a roll of 7 is capped to 5, which leaves 0 and grants
                // nothing; a roll of 2 leaves 3, and those 3 go to the bag.
                int lostNum = CalucationAllOtherUtil.GetCoeCountRandom(shuX, shuY);

                if (lostNum >= storeNum) {
                    lostNum = storeNum;
                }
                //丢失
                by.storeWupings[key] = storeNum - lostNum;
                //获得
                int getNum = by.storeWupings[key];

                // The box count keeps only the remainder, which is then granted through an
                // EquipModel whose YId is YingdiModel.MenglunContractId.
                if (getNum >= 1) {

                    EquipModel eq = new EquipModel();
                    eq.YId = YingdiModel.MenglunContractId;

                    HandManager.instance.GetSomeThing(eq, 1, key, getNum, true);
                }
            }
        } else if (lastStoreYingdi.Wid == 2) {
            //是促进
            BaseCujinYingdiWupi by = (BaseCujinYingdiWupi)lastStoreYingdi;
            // Wid 2 holds a single kind in StoreThing, with its count in StoreNum; the same roll
            // and cap apply to it.
            Wuping wp = WupingManager.instance.dicWupings[by.StoreThing];

            //系数判断
            float shuX = wp.GetCoe(null, true);
            float shuY = wp.GetCoe(null);

            int lostNum = CalucationAllOtherUtil.GetCoeCountRandom(shuX, shuY);

            if (lostNum >= by.StoreNum) {
                lostNum = by.StoreNum;
            }

            //丢失
            by.StoreNum -= lostNum;
            //获得
            int getNum = by.StoreNum;

            if (getNum >= 1) {
                //取回来的消耗品，托管-丢弃时不托管
                EquipModel eq = new EquipModel();
                eq.YId = YingdiModel.MenglunContractId;
                HandManager.instance.GetSomeThing(eq, 1, by.StoreThing, getNum, true); 
            }
        }


        //删除家园储物或是家园捡取
        YingdiManager.instance.ReMoveAllByIndex(lastStoreYingdi.indexPosition);
        //移除箱子
        //箱子内存记录，打个标识，不显示就可以了
        MainsManager.instance.mainSave.isBoxOut.Add(lastStoreYingdi.indexPosition);
        // The object is only deactivated. Its indexPosition stays in isBoxOut so the saved data
        // marks it as gone.
        lastStoreYingdi.transform.gameObject.SetActive(false);
        //删除箱子前，将箱子里的捡取或删除

        //隐藏按钮
        HideActionBtn();


        // SHOUQUAN_CHANGE listeners are told last, after the target is removed and the buttons are
        // hidden.
        EventManager.instance.PublishEvent(EnumEventType.SHOUQUAN_CHANGE, null);
    }

    /// <summary>
    /// Grants the picked row's count, minus a random loss, using a fresh instance from
    /// GetWupingIns. When wp.UsedCount[1] is 0 the loss is capped by storeThisNum; otherwise it is
    /// capped by UsedCount[0]. Only the row's storeThisNum and, for used items, the instance's
    /// UsedCount[0] change here.
    /// </summary>
    public void GetLastSelectThing() {

        //点击复制物品到背包中

        //转化为实例物品
        Wuping wp = WupingManager.instance.GetWupingIns(lastSelectItem.storeWuping);

        //系数判断
        float shuX = wp.GetCoe(null, true);
        float shuY = wp.GetCoe(null);


        int lostNum = CalucationAllOtherUtil.GetCoeCountRandom(shuX, shuY);
        // For a counted item with storeThisNum 4, a roll of 6 becomes a loss of 4 and nothing is
        // granted; a roll of 1 leaves 3, and those 3 are granted.
        if (wp.UsedCount[1] == 0) {
            //数量化物品，消耗一个
            if (lostNum >= lastSelectItem.storeThisNum) {
                lostNum = lastSelectItem.storeThisNum;
            }
        } else {
            //使用物品，消耗一个
            if (lostNum >= wp.UsedCount[0]) {
                lostNum = wp.UsedCount[0];
            }
        }


        //丢失
        lastSelectItem.storeThisNum -= lostNum;
        //获得
        int getNum = lastSelectItem.storeThisNum;

        if (getNum >= 1) {
            // Both branches call GetSomeThing the same way. The used-item branch also sets the
            // instance's UsedCount[0] to the granted count, after the call.
            if (wp.UsedCount[1] == 0) {
                //数量化的直接复制了就可以
                EquipModel eq = new EquipModel();
                eq.YId = YingdiModel.MenglunContractId;

                HandManager.instance.GetSomeThing(eq, 1, lastSelectItem.storeWuping.Model, getNum, true);

            } else {
                //使用类的需要复制出去，只留一个
                EquipModel eq = new EquipModel();
                eq.YId = YingdiModel.MenglunContractId;
                HandManager.instance.GetSomeThing(eq, 1, lastSelectItem.storeWuping.Model, getNum, true);
                //并且修改消耗
                wp.UsedCount[0] = getNum;
            }

        }




    }

    //设置按钮取消隐藏状态
    public void HideActionBtn() {
        // Clears the picked row, removes the highlight from every row and hides both buttons.
        // OpenStoreList ends with it, so each open starts with nothing picked.
        lastSelectItem = null;

        foreach (var item in storeThingsItems.Values) {
            item.ChangeSelectBack(false);
        }

        //隐藏按钮
        dropBtn.SetActive(false);
        getBtn.SetActive(false);
    }



    //展示操作按钮
    public void ShowActionBtn(Wuping wp) {
        // Both buttons are shown first. getBtn then stays visible only when the target's Wid is 0
        // or 2, while dropBtn stays shown for any Wid.
        dropBtn.SetActive(true);
        getBtn.SetActive(true);

        //只有非捡取物才支持复制
        if (lastStoreYingdi.Wid == 0 || lastStoreYingdi.Wid == 2) {
            getBtn.SetActive(true);
        } else {
            getBtn.SetActive(false);
        }
    }




}
