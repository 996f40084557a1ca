using UnityEngine;

/// <summary>
/// The player's head on the map: its place on the island's ground (x, z), kept each frame.
/// </summary>
public class HeadPosManager : MonoBehaviour
{
    public float curX;

    public float curY;

    private void Update()
    {
        this.curX = base.transform.position.x;
        this.curY = base.transform.position.z;
    }
}
