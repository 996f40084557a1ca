/// <summary>
/// A barrier's time, food and materials (the camp's material, Install, in the player's bag), and
/// its look switched to another.
/// </summary>
public partial class BarriorWupi
{
    private int currentTime;

    private int currentFood;

    private int currentMaterialAmount
    {
        get { return PlayerDataManager.instance.hasBuildWuping(Wuping.Install.id); }
        set { PlayerDataManager.instance.ChangeThing(Wuping.Install.id, value - this.currentMaterialAmount); }
    }

    private void UpdateResourceNums()
    {
    }

    private void SwitchCurrentObj(UnityEngine.GameObject obj)
    {
        this.nowShowObj.SetActive(false);
        obj.SetActive(true);
        this.nowShowObj = obj;
    }
}
