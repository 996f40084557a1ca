using System;

/// <summary>
/// One item's row of Resources/Data/Wuping.txt.
/// </summary>
[Serializable]
public class WupingData
{
    public Wuping wuping;
    public int id;
    public string types;
    public string icon;
    public int mint;
    public int shopLevel;
    public bool canDisplay;
    public bool isNew;
    public int week;
    public float x;
    public float y;
    public float z;
}
