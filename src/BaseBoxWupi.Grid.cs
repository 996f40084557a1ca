using UnityEngine;

/// <summary>
/// A box's end kind (what GetBoxUp counts it as), its cell, its count, its model and its put
/// preview.
/// </summary>
public partial class BaseBoxWupi
{
    public Wuping ENDcoli;

    public int buildGridX;

    public int buildGridY;

    private int currentBoxNum;

    public GameObject itemModal;

    private bool onlyHasMarble;

    private void ShowCanPut()
    {
        this.boxBefore.SetActive(this.CheckIfCanPut());
    }
}
