/// <summary>
/// The words over the player's head when a thing is obtained: the thing, its number and the
/// experience.
/// </summary>
public class HeadUpText
{
    public static HeadUpText Instance = new HeadUpText();

    public void SetHeadUptextShow(int thingId, int type, int exp, int num)
    {
        TestToast.Show(UpLevelManage.Instance.GetItemName(thingId) + " +" + num + "  " + ChatDialogManage.Instance.expName + " +" + exp, 1.5f);
    }
}
