/// <summary>
/// The snow wolf task of the fifth Odin level, which the raid manager holds.
/// </summary>
public class HideTaskOdinLevel5 : BaseWupi
{
}
