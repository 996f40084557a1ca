using UnityEngine;

/// <summary>
/// The map's controller: the thing being built and whether a placed thing stands on another.
/// </summary>
public class baseMapCtrl : MonoBehaviour
{
    public static baseMapCtrl mapCtrl;

    /// <summary>
    /// The build thing last started in the build menu.
    /// </summary>
    public BuildThing buildingThing;

    private void Awake()
    {
        mapCtrl = this;
    }

    public BuildThing getBuildingCtrl()
    {
        return this.buildingThing;
    }

    /// <summary>
    /// Whether another thing of the world stands within a unit of it.
    /// </summary>
    public bool CheckOtherBuilds(BaseWupi wupi)
    {
        foreach (BaseWupi other in Object.FindObjectsOfType<BaseWupi>())
        {
            if (other != wupi && Vector3.Distance(other.transform.position, wupi.transform.position) < 1f)
            {
                return true;
            }
        }
        return false;
    }
}
