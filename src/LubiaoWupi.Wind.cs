using UnityEngine;

/// <summary>
/// The signpost's id on the minimap, its three blades, the house or altar it may belong to, and
/// the blades' up-limits by side.
/// </summary>
public partial class LubiaoWupi
{
    public int lubiaoId;

    public WindSpeed[] windSpeeds;

    public GameObject imHouse;

    public GameObject altar;

    public float[] minLimitUpAngles = { 10f, 10f, 10f };

    public float[] maxLimitUpAngles = { 30f, 30f, 30f };
}
