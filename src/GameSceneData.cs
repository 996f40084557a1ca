using System.Collections.Generic;

/// <summary>
/// The level's scene data: the soil plots that hear of the day, the night and the weather.
/// </summary>
public partial class GameSceneData
{
    public List<NituWupi> nituWupis = new List<NituWupi>();

    public void AddNituWupi(NituWupi nitu)
    {
        this.nituWupis.Add(nitu);
    }
}
