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

    /// <summary>
    /// Rain while the level's weather runs.
    /// </summary>
    public WeatherType GetCurWeatherType()
    {
        return WeatherManager.instance != null && WeatherManager.instance.time > 0f ? WeatherType.RAIN : WeatherType.SUN;
    }
}
