/// <summary>
/// The drag of items: how many were deleted in this drag.
/// </summary>
public class DragCtrlManager
{
    public int DelectCount;
}
