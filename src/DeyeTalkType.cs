/// <summary>
/// Values follow declaration order, so new situations belong at the end.
/// </summary>
public enum DeyeTalkType
{
    FireCook,
    TinengDanger,
    InHungry,
    InThirsty,
    InLowHealthy,
    InLowPower,
    OutWhenRain,
    OutWhenNight,
    RunWithDangerAnimal,
    TrapCatchAnimal,
    ToolCatchAnimal,
    TrapBroken
}
