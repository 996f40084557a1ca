using System;

/// <summary>
/// The saved rows of the food handbook, as JSON.
/// </summary>
[Serializable]
public class IndexFoodArray
{
    public FoodItem[] items;

    public FoodItem[] GetList()
    {
        return this.items;
    }
}
