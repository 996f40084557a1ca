/// <summary>
/// A sleeping animal of the shop on a closed chest.
/// </summary>
public class ShopPig : ShopAnimal
{
}
