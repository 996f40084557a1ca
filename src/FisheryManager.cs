using UnityEngine;

/// <summary>
/// The level's fishery, which keeps a history of the food that comes to it.
/// </summary>
public class FisheryManager : MonoBehaviour
{
    public static FisheryManager instance;

    private void Awake()
    {
        instance = this;
    }

    public void AddFoodHistory(int foodType, float foodValue)
    {
    }
}
