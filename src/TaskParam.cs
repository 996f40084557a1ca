public partial class TaskParam
{
    public int weather;
    public TaskType taskType;
    public Wuping wp;
    public BuildThing bt;
    public int currentNum;
    public int totalNum;
    public int diff;
    public int addGoldRadish;
    public int addShiwu;
    public int addWater;
    public int addTili;
    public int addHealth;
    public int level;
    /// <summary>
    /// finishTime is a long, unlike the int counters.
    /// </summary>
    public long finishTime;
    public int waitNum;
    public System.DateTime lastSaveTime;
    /// <summary>
    /// Typed as object, it can hold any value, so readers must cast it back.
    /// </summary>
    public object taskParam;
    public string parentDir;
    public string fileName;
}
