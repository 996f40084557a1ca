/*
 * Singleton that starts game levels through `DBManager`, always clearing demo play first. `ToHome`
 * raises event 105 with a jittered position near item 20132.
 */
using System;
using UnityEngine;

public class ToGameManager : MonoBehaviour
{
    public static ToGameManager instance;

    public void Awake()
    {
        // Only the first instance is kept; later ones leave the static field unchanged.
        if (ToGameManager.instance == null)
        {
            ToGameManager.instance = this;
        }
    }

    private void Update()
    {
    }

    public void ToTrainGame()
    {
        DBManager.instance.isPlayDemo = false;
        DBManager.instance.ToLevel(13);
    }

    public void ToPlaceGame(int level)
    {
        DBManager.instance.isPlayDemo = false;
        DBManager.instance.ToLevel(level);
    }

    public void ToHome()
    {
        Wuping wuping = WupingManager.instance.GetWupingById(20132);
        GameObject wupingObject = WupingManager.instance.GetWupingObject(wuping);
        // Random.Range with ints excludes its maximum, so each axis gets 0.00 to 1.49 added to the
        // item's position.
        Vector3 offset = new Vector3(UnityEngine.Random.Range(0, 150) / 100f, UnityEngine.Random.Range(0, 150) / 100f, UnityEngine.Random.Range(0, 150) / 100f);
        EventManager.OnEvent(105, new EventParams(wuping.x + offset.x, wuping.y + offset.y, wuping.z + offset.z, 0, 0, 0));
    }
}
