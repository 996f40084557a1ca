using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Helpers for things in the world: a random value, the drawing order of a thing's sprites, and
/// items put down where a thing was (they go to the player's bag).
/// </summary>
public static class position
{
    public static float GetRandom(float min, float max)
    {
        return Random.Range(min, max);
    }

    public static void reOrderSpriteRenderers(GameObject obj, int sortingOrder, bool includeInactive)
    {
        foreach (SpriteRenderer render in obj.GetComponentsInChildren<SpriteRenderer>(includeInactive))
        {
            render.sortingOrder = sortingOrder;
        }
    }

    public static void putItemForeach(Vector3 pos, Dictionary<Wuping, int> items)
    {
        foreach (KeyValuePair<Wuping, int> item in items)
        {
            Singleton<GameDate>.Instance.changeBag(item.Key, item.Value);
        }
    }
}
