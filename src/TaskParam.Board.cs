using System.Collections.Generic;
using System.Linq;

/// <summary>
/// A task of the task board: its id, its progress as [done, target] (currentNum and totalNum),
/// the seconds left of a big task, what a timed task costs and gives, and its row of the task
/// table (BaseInfo: Name, Region, Type, Thing; Type and Thing say what counts toward it).
/// </summary>
public partial class TaskParam
{
    public int id;

    public float timingSave;

    public bool IsTiming;

    public bool isShortTimeTask;

    public float[] EffectValue;

    public List<WupingModel> Spend;

    public int BaoshiId;

    public Dictionary<string, string> BaseInfo = new Dictionary<string, string>();

    /// <summary>
    /// The opals the task gives; a timed task's are gone once its time is.
    /// </summary>
    public float OpalNum;

    public bool isOver;

    public int[] schedule
    {
        get { return new int[] { this.currentNum, this.totalNum }; }
        set
        {
            this.currentNum = value[0];
            this.totalNum = value[1];
        }
    }

    public bool OnTime
    {
        get { return this.IsTiming && !this.isOver; }
    }

    public string Weather
    {
        get { return this.weather == 0 ? "无" : this.weather.ToString(); }
    }

    /// <summary>
    /// A timed task from what it costs: getting its first model counts toward it, up to the number
    /// it costs, and it gives the sum of its effect values in opals.
    /// </summary>
    public void GetInfo()
    {
        WupingModel spend = this.Spend[0];
        this.BaseInfo["Name"] = "model " + spend.ModelId;
        this.BaseInfo["Region"] = "";
        this.BaseInfo["Type"] = "5";
        this.BaseInfo["Thing"] = spend.ModelId.ToString();
        this.schedule = new int[] { 0, (int)spend.Num };
        this.OpalNum = this.EffectValue.Sum();
    }

    public double GetOpalForTiming()
    {
        return this.timingSave > 0f ? this.OpalNum : 0f;
    }

    public void ChangeOver()
    {
        this.isOver = true;
        this.IsTiming = false;
    }
}
