/// <summary>
/// The weather as the soil reads it.
/// </summary>
public class WeatherData
{
    public enum WeatherType
    {
        SUN,
        RAIN
    }

    public WeatherType GetCurWeatherType()
    {
        return WeatherType.SUN;
    }
}
