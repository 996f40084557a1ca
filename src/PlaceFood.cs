/// <summary>
/// Food amounts for each kind that one placed item gives.
/// </summary>
public class PlaceFood
{
    public float meatFoodValue;
    public float fruitFoodValue;
    public float co3FoodValue;
}
