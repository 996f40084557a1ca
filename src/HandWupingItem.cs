using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A row of the storage list: an item and how many of it.
/// </summary>
public class HandWupingItem : MonoBehaviour
{
    public Button btn;

    public Text textTable;

    public Wuping storeWuping;

    public int storeThisNum;

    public void ChangeShow(int look, bool select)
    {
    }

    public void AddNewThing(int num)
    {
        this.storeThisNum = num;
    }

    public void Cancel()
    {
    }

    public void ChangeSelectBack(bool select)
    {
    }
}
