/// <summary>
/// A cell of the home: its material (peiliao) and its layers.
/// </summary>
public class CellHouse
{
    public int peiliao = 1;

    public HeightPlace[] places = { new HeightPlace(), new HeightPlace(), new HeightPlace() };

    /// <summary>
    /// The layer ceng of the cell; the monsters standing there do not change it.
    /// </summary>
    public HeightPlace GetHeightPlace(int ceng, BaseMonster[] monsters)
    {
        return this.places[ceng];
    }
}
