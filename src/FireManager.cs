/*
 * Keeps a list of FireWupi fires that can be sped up together: AddNewFire creates the list on
 * first use, FastPlay doubles each fire's speed and shortens its time, and TrainToMiddleFire adds
 * fire components to every child of "c19_".
 */
using System.Collections.Generic;
using UnityEngine;

public class FireManager : MonoBehaviour
{
    public static FireManager instance;
    private List<FireWupi> fires;

    private void Awake()
    {
        instance = this;
    }

    public void AddNewFire(FireWupi fire)
    {
        if (fires == null)
        {
            fires = new List<FireWupi>();
        }
        fires.Add(fire);
    }

    public void FastPlay(float leftTime)
    {
        if (fires == null)
        {
            // Before any fire is added the list is null, so this does nothing.
            return;
        }
        int count = fires.Count;
        for (int i = 0; i < count; i++)
        {
            fires[i].playSpeed = 2;
            fires[i].leftTime -= leftTime;
        }
    }

    public void TrainToMiddleFire()
    {
        GameObject forkParent = GameObject.Find("c19_");
        if (forkParent)
        {
            int childCount = forkParent.transform.childCount;
            for (int i = 0; i < childCount; i++)
            {
                forkParent.transform.GetChild(i).gameObject.AddComponent<OnFireFork>();
                forkParent.transform.GetChild(i).gameObject.AddComponent<FireWupi>();
            }
        }
        //电线刷新
        MayaTileData.instance.RedrawDynamicObject(-11, -8);
    }

    public void TrainToLittleFire()
    {
        // The offset equals twice the sound length minus 21.7; a 12-second sound gives (12 - 10.6)
        // * 2 + 4 - 4.5 = 2.3.
        FastPlay((AudioManager.instance.GetLength("c19_playerSmokeSound") - 10.6f) * 2 + 4f - 4.5f);
    }
}
