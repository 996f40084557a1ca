using UnityEngine;

/// <summary>
/// A thing that drops into the world: its kind and counts.
/// </summary>
public partial class Agent : MonoBehaviour
{
    public int agentType;

    public int minNum;

    public int maxNum;

    public void SetParam(int agentType, int minNum, int maxNum)
    {
        this.agentType = agentType;
        this.minNum = minNum;
        this.maxNum = maxNum;
    }
}
