using System;
using UnityEngine;

/// <summary>
/// A home thing's cell and layer, its putting, and its recycling: the begin action runs, the
/// player gets the materials back and the end runs.
/// </summary>
public partial class HomeItem
{
    public int xIndex;

    public int ceng;

    public int cellHouse;

    public bool isQueRen;

    public bool isPutOk;

    /// <summary>
    /// 1 while the thing is being put.
    /// </summary>
    public int PuttingState;

    /// <summary>
    /// What the thing is made of.
    /// </summary>
    public Wuping gangci;

    private Action beginAction;

    private Vector3 settledPos;

    public void SetBeginAction(Action action)
    {
        this.beginAction = action;
    }

    public Wuping GetGangci()
    {
        return this.gangci;
    }

    public PlaceSave GetPlaceSave()
    {
        return new PlaceSaveNormal { cellHouse = this.cellHouse, plaseName = base.name, xIndex = this.xIndex, ceng = this.ceng, isQueRen = this.isQueRen };
    }

    public void HideSelf()
    {
        base.gameObject.SetActive(false);
    }

    public void Settle()
    {
        this.PuttingState = 0;
        this.settledPos = base.transform.position;
    }

    public void ResetObjsPlace()
    {
        base.transform.position = this.settledPos;
    }

    /// <summary>
    /// Recycles obj: its begin action runs, amount of the camp's material (Install) goes to the
    /// bag, then end runs.
    /// </summary>
    public static void RecycleItem(Action end, GameObject obj, int amount)
    {
        HomeItem item = obj.GetComponent<HomeItem>();
        if (item.beginAction != null)
        {
            item.beginAction();
        }
        Singleton<GameDate>.Instance.changeBag(Wuping.Install, amount);
        end();
    }
}
