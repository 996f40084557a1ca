using UnityEngine;

/// <summary>
/// The diamonds that the stage gave, where they fell.
/// </summary>
public class stagePresentMgr : MonoBehaviour
{
    public int diamondNum;

    public void ProduceDiamond(Vector3 pos)
    {
        this.diamondNum++;
    }
}
