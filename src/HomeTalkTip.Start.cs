public partial class HomeTalkTip
{
    /// <summary>
    /// Shows the bubble; its line changes after the line's time.
    /// </summary>
    public void StartTalk()
    {
        gameObject.SetActive(true);
        if (tipText != null)
        {
            tipTime = UnityEngine.Time.time + GetTipTime();
        }
    }
}
