using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The player's role on the home screen: the seeds and dishes it owns, its shop bonus and its
/// catch handbook, which holds every catching tool with what it has caught.
/// </summary>
public class RoleController : MonoBehaviour
{
    public class HandBooks
    {
        public Dictionary<int, List<int>> captures = new Dictionary<int, List<int>>();
    }

    public static RoleController instance;

    public List<Wuping> plantWeapons;

    public List<Wuping> playerWeapons;

    public PropAddInfo addShopPropInfo;

    public HandBooks handBooks = new HandBooks();

    public GameObject newRoleObj;

    public string inUsedSkinID = "Skin_Default";

    public string inUsedTitle = "ST01";

    private void Awake()
    {
        instance = this;
        foreach (int id in GlobalData.WupingDataDicOfType.allWeapons.Keys)
        {
            if (!this.handBooks.captures.ContainsKey(id))
            {
                this.handBooks.captures[id] = new List<int>();
            }
        }
    }

    /// <summary>
    /// Shows the new role the guide introduces.
    /// </summary>
    public void DoShowNewRole()
    {
        this.newRoleObj.SetActive(true);
    }

    public List<Wuping> GetAllPlantWeapons()
    {
        return this.plantWeapons;
    }

    public List<Wuping> GetAllPlayerWeapons()
    {
        return this.playerWeapons;
    }

    public PropAddInfo GetAddShopPropInfo()
    {
        return this.addShopPropInfo;
    }
}
