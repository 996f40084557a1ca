/// <summary>
/// The story roles' animations by name.
/// </summary>
public static class WqlControl
{
    public const string WqlJingHuo = "jinghuo";

    public const string WqlShengqi = "shengqi";

    public const string WqlXiaolian = "xiaolian";
}
