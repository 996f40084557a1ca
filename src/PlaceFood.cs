/// <summary>
/// A plain mutable record of three float food values, several per-day counters and int fields such
/// as isUnlock and scene.
/// </summary>
public class PlaceFood
{
    public float meatFoodValue;
    public float fruitFoodValue;
    public float co3FoodValue;
    public int enterToday;
    public int dieToday;
    public int upgradeToday;
    public int contributeToday;
    public int contribute;
    public int contributeDay;
    public int isUnlock;
    public int scene;
    public int days;
    public int foodnumber;
}
