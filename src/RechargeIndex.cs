/// <summary>
/// The recharge panel: its items show how much gold a pay gives.
/// </summary>
public class RechargeIndex : BaseIndex
{
    public IndexRechargeDoubleItem[] doubleItems;

    /// <summary>
    /// Opens the panel; with refresh, its items read the pay config again.
    /// </summary>
    public void Init(bool refresh)
    {
        if (refresh)
        {
            foreach (IndexRechargeDoubleItem item in this.doubleItems)
            {
                item.Init();
            }
        }
        this.OpenIndex();
    }
}
