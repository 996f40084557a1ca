using UnityEngine;

/// <summary>
/// The hook, a trigger tagged FishingTrigger: it holds the one fish that swam into it until the
/// fishing takes it.
/// </summary>
public class FishCheck : MonoBehaviour
{
    public bool hasFish;

    public Wuping fish;

    public string fishName;

    public void CatchFish(Wuping fishType, string insideName)
    {
        if (this.hasFish)
        {
            return;
        }
        this.hasFish = true;
        this.fish = fishType;
        this.fishName = insideName;
    }
}
