/// <summary>
/// The traveller's run: its heading in degrees and the thing it runs to.
/// </summary>
public partial class HideTaskChuansanjiaEnity
{
    private int easyAngle;

    private string thingName;
}
