/// <summary>
/// The HUD's top bars: a bar shows its text as a toast, for a time or until removed.
/// </summary>
public class UiCtrlManager
{
    public void showTopSpBar(ShowPanel panel)
    {
        this.showTopSpBar(panel, 60f);
    }

    public void showTopSpBar(ShowPanel panel, float time)
    {
        TestToast.Show(Events.Data.LangData.instance.GetStringByKey(panel.ToString()), time);
    }

    public void removeTopSpBar(ShowPanel panel)
    {
        if (TestToast.instance != null && TestToast.instance.text.text == Events.Data.LangData.instance.GetStringByKey(panel.ToString()))
        {
            TestToast.instance.gameObject.SetActive(false);
        }
    }
}
