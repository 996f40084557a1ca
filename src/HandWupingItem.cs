using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A row of the storage list: an item and how many of it, marked while picked. A click while
/// the player stores puts one of it into the open store and picks the row.
/// </summary>
public class HandWupingItem : MonoBehaviour
{
    public Button btn;

    public Text textTable;

    public Wuping storeWuping;

    public int storeThisNum;

    private bool selected;

    private void Awake()
    {
        this.btn.onClick.AddListener(this.Click);
    }

    /// <summary>
    /// Shows the row, named after its item.
    /// </summary>
    public void ChangeShow(int look, bool select)
    {
        base.name = this.storeWuping.ToString();
        this.ChangeSelectBack(select);
    }

    public void AddNewThing(int count)
    {
        this.storeThisNum = count;
        this.ChangeSelectBack(this.selected);
    }

    public void Cancel()
    {
        this.ChangeSelectBack(false);
    }

    public void ChangeSelectBack(bool select)
    {
        this.selected = select;
        this.textTable.text = (select ? "> " : "") + Events.Data.LangData.instance.GetStringByKey(this.storeWuping.ToString()) + " x" + this.storeThisNum;
    }

    private void Click()
    {
        StoreWupingManager store = StoreWupingManager.instance;
        if (!store.isDoingStore)
        {
            return;
        }
        if (this.storeThisNum > 0 && store.StoreSomeThing(this.storeWuping))
        {
            this.AddNewThing(this.storeThisNum - 1);
        }
        store.HideActionBtn();
        store.lastSelectItem = this;
        this.ChangeSelectBack(true);
        store.ShowActionBtn(this.storeWuping);
    }
}
