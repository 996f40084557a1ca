using System.Collections.Generic;
using System.Linq;

/// <summary>
/// The catch handbook: for each catching tool, by id, the indexes of the things it has caught.
/// </summary>
public class CatchInfoData
{
    public class CatchItem
    {
        public int id;
        public List<int> catchItems;
    }

    public List<CatchItem> catchItems;

    public CatchInfoData(Dictionary<int, List<int>> captures)
    {
        this.catchItems = captures.OrderBy(p => p.Key).Select(p => new CatchItem { id = p.Key, catchItems = p.Value }).ToList();
    }
}
