/// <summary>
/// Twelve shop items, numbered 0 to 11 in declaration order.
/// </summary>
public enum ShopThing
{
    ShowFireTime,
    KnowWeather,
    FireTimeAdd60,
    ThrowThingAdd2,
    PackageAdd5,
    BirdEyes,
    YingdiAdd200,
    ClothesAddLife,
    WaterFast,
    NightEyes,
    ToolAdd15,
    TrapShowAnimal
}
