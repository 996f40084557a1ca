using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The level's play: the player, the player's bag (PlayerDataManager's, here by item), the sailing
/// and the assistants.
/// </summary>
public class GameDate
{
    public int Daohang;

    public float lastDayTime = 1f;

    public List<AssistantName> assistantNames = new List<AssistantName>();

    public GameObject Player
    {
        get { return GameManager.instance.door1; }
    }

    /// <summary>
    /// Playing once the level's opening curtain is gone.
    /// </summary>
    public bool isPlaying
    {
        get { return GameManager.instance != null && UIManagerDown2.instance != null && GameManager.instance.IsInGame(); }
    }

    /// <summary>
    /// The bag's items that the item table knows, with their counts.
    /// </summary>
    public Dictionary<Wuping, int> Bags
    {
        get
        {
            Dictionary<Wuping, int> bags = new Dictionary<Wuping, int>();
            foreach (KeyValuePair<int, int> thing in PlayerDataManager.instance.handThings)
            {
                Wuping wp;
                if (WupingManager.instance.dicWupings.TryGetValue(thing.Key, out wp))
                {
                    bags[wp] = thing.Value;
                }
            }
            return bags;
        }
    }

    public void changeBag(Wuping wp, int count)
    {
        PlayerDataManager.instance.ChangeThing(wp.id, count);
    }

    public void changeBag(Wuping? wp, int count)
    {
        this.changeBag(wp.Value, count);
    }

    public void changeBag(string id, int count)
    {
        PlayerDataManager.instance.ChangeThing(int.Parse(id), count);
    }

    public bool IsHaveItem(string id, int count)
    {
        return PlayerDataManager.instance.hasBuildWuping(int.Parse(id)) >= count;
    }

    public Wuping FindWuping(string id)
    {
        return WupingManager.instance.GetWupingById(int.Parse(id));
    }

    /// <summary>
    /// Adds from's things to to's, up to max kinds in to.
    /// </summary>
    public static void refreshTwoArrays<T>(Dictionary<T, int> to, Dictionary<T, int> from, int max)
    {
        foreach (KeyValuePair<T, int> thing in from)
        {
            if (to.ContainsKey(thing.Key))
            {
                to[thing.Key] += thing.Value;
            }
            else if (to.Count < max)
            {
                to[thing.Key] = thing.Value;
            }
        }
    }
}
