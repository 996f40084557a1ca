using System;

/// <summary>
/// A dish's row in the food handbook, saved in the order shown.
/// </summary>
[Serializable]
public class FoodItem
{
    public string id;
    public bool have;
    public int order;
}
