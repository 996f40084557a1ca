/// <summary>
/// Counts worked out from an item's coefficients.
/// </summary>
public static class CalucationAllOtherUtil
{
    /// <summary>
    /// How many are lost, by the two coefficients.
    /// </summary>
    public static int GetCoeCountRandom(float coeX, float coeY)
    {
        return UnityEngine.Mathf.RoundToInt(UnityEngine.Random.Range(coeX, coeY));
    }
}
