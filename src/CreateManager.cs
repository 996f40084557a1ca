using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Makes the things of the level's place, each from its blank prefab.
/// </summary>
public class CreateManager : MonoBehaviour
{
    public static CreateManager instance;

    /// <summary>
    /// The kind (a BaseWupi class) of each thing: plain ones stay, plants are gathered, creatures
    /// live in a home.
    /// </summary>
    private static readonly Dictionary<PrefabType, Type> kinds = new Dictionary<PrefabType, Type>
    {
        { PrefabType.Normal, typeof(BaseStayWupi) },
        { PrefabType.Bubinglu, typeof(BaseCaijiWupi) },
        { PrefabType.Shuiguoshu, typeof(BaseCaijiWupi) },
        { PrefabType.Yaocao, typeof(BaseCaijiWupi) },
        { PrefabType.CigaBig, typeof(BaseHomeWupi) },
        { PrefabType.CigaMiddle, typeof(BaseHomeWupi) },
        { PrefabType.Dilong, typeof(BaseHomeWupi) },
        { PrefabType.SnakeBig, typeof(BaseHomeWupi) },
        { PrefabType.SnakeMiddle, typeof(BaseHomeWupi) }
    };

    private int count;

    private void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Makes the thing at pos with a unique tag (or nameTag), counts it among the level's things
    /// in today's cell and shows it; null for none. The face, day, night and weather only change
    /// its art.
    /// </summary>
    public GameObject CreatePlaceWupi(Vector3 pos, PrefabType prefabType, WupiLevelType level, WupiFaceType face, string nameTag, PlaceSave saveData, int dayNight, int weather, int status)
    {
        if (prefabType == PrefabType.None)
        {
            return null;
        }
        BaseWupi prefab = (BaseWupi)Resources.Load("Prefab/" + prefabType, kinds[prefabType]);
        BaseWupi baseWupi = Instantiate(prefab, pos, Quaternion.identity);
        baseWupi.gameObject.AddComponent<SpriteRenderer>();
        baseWupi.prefabType = prefabType;
        baseWupi.level = level;
        baseWupi.tag = nameTag ?? prefabType + "_" + ++count;
        PoolManager.instance.nameTagToOb[baseWupi.tag] = baseWupi.gameObject;
        PlaceManager.instance.AddShowObj(baseWupi);
        baseWupi.BeShow(pos, 1f, baseWupi.tag, status, false);
        if (saveData != null)
        {
            baseWupi.RebuildSaveData(saveData);
        }
        return baseWupi.gameObject;
    }

    public void BreakOtherBaseItemOneDay()
    {
    }
}
