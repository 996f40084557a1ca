/// <summary>
/// The panels of a level: a language change refreshes their texts.
/// </summary>
public class IndexManager : BaseIndex
{
    public static IndexManager instance;

    public BaseIndex[] indexes;

    private void Awake()
    {
        IndexManager.instance = this;
    }

    public override void ResetLangContext()
    {
        foreach (BaseIndex index in this.indexes)
        {
            index.ResetLangContext();
        }
    }
}
