using System.Collections.Generic;

/// <summary>
/// The level's summary: the things found and where each came from.
/// </summary>
public class LevelUpSummary
{
    public List<int> wupiKeys = new List<int>();

    public void AddLevelUpSummaryWupiKey(int wupiId)
    {
        if (!this.wupiKeys.Contains(wupiId))
        {
            this.wupiKeys.Add(wupiId);
        }
    }

    public void AddLevelUpSummarySourceId(int sourceId, int wupiId, float rate, int a, float b, int c, int d, int e)
    {
        this.AddLevelUpSummaryWupiKey(wupiId);
    }
}
