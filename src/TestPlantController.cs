using UnityEngine;

// Token: 0x0200026C RID: 620
public class TestPlantController : MonoBehaviour
{
	// Token: 0x0600161F RID: 5663
	public void SetOverDay()
	{
		// Day turns to night or night to day, and the plants hear of it.
		DayAndNight.isNight = !DayAndNight.isNight;
		PlantsManager.instance.CheckDayNightChange();
	}

	// Token: 0x06001620 RID: 5664
	public void SetSunDay()
	{
		WeatherManager.instance.time = 0f;
		WeatherManager.instance.level = 0f;
		PlantsManager.instance.CheckWeatherChange(0f);
	}

	// Token: 0x06001621 RID: 5665
	public void SetSmallRain()
	{
		this.SetRain(1f);
	}

	// Token: 0x06001622 RID: 5666
	public void SetMiddleRain()
	{
		this.SetRain(2f);
	}

	// Token: 0x06001623 RID: 5667
	public void SetBigRain()
	{
		this.SetRain(3f);
	}

	/// <summary>
	/// Rain of that level begins, and the plants hear of it (weather 2 is rain).
	/// </summary>
	private void SetRain(float level)
	{
		WeatherManager.instance.level = level;
		WeatherManager.instance.time = 0.0001f;
		PlantsManager.instance.CheckWeatherChange(2f);
	}
}
