using UnityEngine;

/// <summary>
/// A thing's buttons as the player comes and goes, its look now, whether it is being put down,
/// and its removal.
/// </summary>
public abstract partial class BaseWupi
{
    public bool isBuilding;

    public GameObject nowShowObj;

    /// <summary>
    /// Shows the thing's buttons while the player stands by it.
    /// </summary>
    public void ShowBuild(bool show)
    {
        this.buttons.SetActive(show);
    }

    protected void Update()
    {
    }

    private void SelfDestroy()
    {
        Object.Destroy(base.gameObject);
    }
}
