using UnityEngine;

/// <summary>
/// A dangerous trap; its zone tells it whether it is over.
/// </summary>
public class DangerTrapWupi : MonoBehaviour
{
    public bool dangerTrapOver;

    public void SetDangerTrapOver(bool over)
    {
        this.dangerTrapOver = over;
    }
}
