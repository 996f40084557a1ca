using System;

/// <summary>
/// How a plant grows: its heights by stage.
/// </summary>
[Serializable]
public class CalmGrow
{
    public float[] indexs = new float[3];
}
