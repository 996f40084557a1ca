/*
 * Singleton that passes day/night changes, weather changes and save refreshes on to every NituWupi
 * in the scene's plot list, in list order.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlantsManager : MonoBehaviour
{
    public static PlantsManager instance;
    public List<NituWupi> nituWupis;
    private void Awake()
    {
        // A later instance replaces an earlier one as the singleton.
        instance = this;
        // The plots of the scene register with its data as they start.
        nituWupis = Singleton<GameSceneData>.instance.nituWupis;
    }

    public void CheckDayNightChange()
    {
        for (int i = 0; i < nituWupis.Count; i++)
        {
            nituWupis[i].CheckDayNightChange();
        }
    }
    public void CheckWeatherChange(float weather)
    {
        for (int i = 0; i < nituWupis.Count; i++)
        {
            nituWupis[i].CheckWeatherChange(weather);
        }
    }

    /// <summary>
    /// Only refreshes each plot's map data; no file is written here.
    /// </summary>
    public void SavePlantsData()
    {
        for (int i = 0; i < nituWupis.Count; i++)
        {
            nituWupis[i].RefreshDataToMapDic();
        }
    }
}
