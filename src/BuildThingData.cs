using System.Collections.Generic;

/// <summary>
/// One build thing's row of Resources/Data/BuildThing.txt: its item name (code), kind, menu list,
/// the item a trap takes (born) and gives (end), its keep and put cooldown, its recipe and what
/// it makes.
/// </summary>
public class BuildThingData
{
    public BuildThing buildThing;
    public string code;
    public BuildThingType type;
    public int box;
    public Wuping? born;
    public Wuping? end;
    public int keepTime;
    public float putCdTime;
    public Dictionary<Wuping, int> cailiao = new Dictionary<Wuping, int>();
    public bool needStoneKnife;
    public Wuping? result;
    public int resultNum;
}
