/// <summary>
/// How long a tip stays on screen, from shortest to always shown.
/// </summary>
public enum PointTipTime
{
    BitTime,
    LittleTime,
    NormalTime,
    LongTime,
    AlwaysTime
}
