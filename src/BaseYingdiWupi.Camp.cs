using UnityEngine;

/// <summary>
/// A camp thing's item object and place, its start, and its end when recycled.
/// </summary>
public partial class BaseYingdiWupi
{
    public GameObject itemObj;

    public Transform itemTrans;

    protected void Awake()
    {
    }

    protected void Start()
    {
    }

    /// <summary>
    /// The recycled thing is gone.
    /// </summary>
    protected void HuishouEnd()
    {
        Object.Destroy(base.gameObject);
    }
}
