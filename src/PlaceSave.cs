public partial class PlaceSave
{
    public string wpName;
    /// <summary>
    /// The position is kept as three separate floats, not as a Vector3.
    /// </summary>
    public float x;
    public float y;
    public float z;
    /// <summary>
    /// Further state is held in this one string.
    /// </summary>
    public string saveData;
    public int lastPutDay;
    public int checkPutDay;
    public int isEnd;
    public int xMin;
    public int xMax;
    public int zMin;
    public int zMax;
    public int prefabType;
    public int level;
}
