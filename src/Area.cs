using UnityEngine;

/// <summary>
/// An area of the level (here the whole level), with the camp and the signpost in it.
/// </summary>
public class Area : MonoBehaviour
{
    public BarriorWupi FindMoneyInArea()
    {
        return Object.FindObjectOfType<BarriorWupi>();
    }

    public LubiaoWupi FindLubiaoInArea()
    {
        return Object.FindObjectOfType<LubiaoWupi>();
    }
}
