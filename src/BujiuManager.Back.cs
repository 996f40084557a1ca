public partial class BujiuManager
{
    /// <summary>
    /// Called when the partner's page closes.
    /// </summary>
    private void LittleColorShow_back()
    {
    }
}
