using UnityEngine;
using System.Collections.Generic;

public class PlantsManager : MonoBehaviour
{
    public static PlantsManager instance;
    public List<NituWupi> nituWupis;
    private void Awake()
    {
        instance = this;
    }

    public void CheckDayNightChange()
    {
    }
    public void CheckWeatherChange(float weather)
    {
    }

    /// <summary>
    /// Writes every plant's current state back into the map data. nituWupis must be assigned first.
    /// </summary>
    public void SavePlantsData()
    {
        for (int i = 0; i < nituWupis.Count; i++)
        {
            nituWupis[i].RefreshDataToMapDic();
        }
    }
}
