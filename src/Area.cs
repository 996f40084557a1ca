using UnityEngine;

/// <summary>
/// An area of the level, with the camp's money and the signpost in it.
/// </summary>
public class Area : MonoBehaviour
{
    public Money FindMoneyInArea()
    {
        return base.GetComponentInChildren<Money>();
    }

    public Lubiao FindLubiaoInArea()
    {
        return base.GetComponentInChildren<Lubiao>();
    }
}
