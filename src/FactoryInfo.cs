/// <summary>
/// A product that the level's things can make, by its product id.
/// </summary>
public class FactoryInfo
{
    public int productId;

    public string name;
}
