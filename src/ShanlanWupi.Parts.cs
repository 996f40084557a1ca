using UnityEngine;

/// <summary>
/// The fence's parts: its put collider, its bar, its good and bad effects, its back button and
/// label; while it is being put it is building.
/// </summary>
public partial class ShanlanWupi
{
    public GameObject collierObj;

    public GameObject barr;

    public GameObject goodEffect;

    public GameObject badEffect;

    public GameObject backBtn;

    public GameObject buildingLabel;

    private void EnableBuildComponent()
    {
        this.isBuilding = true;
    }

    /// <summary>
    /// The fence goes back where it stood.
    /// </summary>
    private void ResetPlace()
    {
        this.isBuilding = false;
        base.GetComponent<HomeItem>().ResetObjsPlace();
    }
}
