/// <summary>
/// The soil's tables by the plant's state: its days of water and health, when worms come, water
/// and dung are due, the picks of a plant and the conditions of a state.
/// </summary>
public static class HomeData
{
    public static int GetPickNum(Wuping plant)
    {
        return 0;
    }

    public static int GetPickMax(Wuping plant)
    {
        return 0;
    }

    public static int GetNituWaterDay(int state)
    {
        return 0;
    }

    public static int GetNituHealthDay(int state)
    {
        return 0;
    }

    public static int GetWormCome(int state)
    {
        return 0;
    }

    public static int GetNeedWater(int state)
    {
        return 0;
    }

    public static int GetPutShit(int state)
    {
        return 0;
    }

    public static Wuping[] GetCondition_NituPlantsHave(Wuping plant)
    {
        return new Wuping[0];
    }

    public static Wuping[] GetNituWupings()
    {
        return new Wuping[] { Wuping.NituF0 };
    }

    public static bool Condition_CheckNitu(string condition, int state)
    {
        return false;
    }

    public static bool Condition_CheckNitu(Wuping plant, int state)
    {
        return false;
    }
}
