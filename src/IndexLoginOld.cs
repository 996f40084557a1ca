/// <summary>
/// The home screen: a language change refreshes its labels and its shop items. Each panel
/// refreshes its own texts when it next opens.
/// </summary>
public class IndexLoginOld : BaseIndex
{
    public static IndexLoginOld instance;

    private void Awake()
    {
        IndexLoginOld.instance = this;
    }

    public override void ResetLangContext()
    {
        SelectManager.instance.ResetLanguageText();
        foreach (IndexShopItem item in base.GetComponentsInChildren<IndexShopItem>(true))
        {
            item.ResetLangContext();
        }
    }
}
