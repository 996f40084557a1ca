using UnityEngine;

/// <summary>
/// An entity's walking along the map's x: told a direction (1 right, -1 left) it faces that way and
/// walks a second, a unit a second; switching only turns it.
/// </summary>
public class XDirectionalCtrl : MonoBehaviour
{
    public Transform body;

    public int facing = 1;

    private float walkLeft;

    public void MoveToDirection(int direction)
    {
        this.facing = direction;
        this.walkLeft = 1f;
    }

    public void SwitchDirection(int direction)
    {
        this.facing = direction;
    }

    private void Update()
    {
        if (this.walkLeft > 0f)
        {
            this.walkLeft -= Time.deltaTime;
            this.body.position += new Vector3(this.facing * Time.deltaTime, 0f, 0f);
        }
    }
}
