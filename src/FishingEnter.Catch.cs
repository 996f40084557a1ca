using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class FishingEnter
{
    /// <summary>
    /// Takes the fish on the hook (FishCheck) to the bag; with none, a roll over the size of the
    /// level's fishing table, plus addLucky and the hour's bonus, gives the thing of that key, if
    /// the table has it.
    /// </summary>
    private IEnumerator FishingCatchIt(object bait)
    {
        FishCheck hook = base.GetComponentInChildren<FishCheck>();
        if (hook != null && hook.hasFish)
        {
            hook.hasFish = false;
            PlayerDataManager.instance.ChangeThing(hook.fish.id, 1);
            yield break;
        }
        BasePlace place = PlaceManager.instance.placeData;
        Dictionary<int, Wuping> things = place != null ? place.ListCanFishingThings() : null;
        Wuping thing;
        if (things != null && things.TryGetValue(Random.Range(0, things.Count) + this.addLucky + this.hourLucky, out thing))
        {
            PlayerDataManager.instance.ChangeThing(thing.id, 1);
        }
    }
}
