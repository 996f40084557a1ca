using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// An enemy of the camp: it eats what it finds and wanders between the places it was sent to.
/// </summary>
public class BaseMonster : MonoBehaviour
{
    public bool isEating;

    public List<Vector3> wanderPos = new List<Vector3>();

    public Vector3 wanderTarget;

    public void StopEatFood()
    {
        this.isEating = false;
    }

    /// <summary>
    /// Heads for one of its places; the last added weighs most.
    /// </summary>
    public void ChangeWanderPos()
    {
        if (this.wanderPos.Count > 0)
        {
            this.wanderTarget = this.wanderPos[Random.Range(0, this.wanderPos.Count)];
        }
    }

    public void AddWanderPos(Vector3 pos)
    {
        this.AddWanderPos(pos, 1);
    }

    /// <summary>
    /// Adds the place weight times, so it is picked that much more often.
    /// </summary>
    public void AddWanderPos(Vector3 pos, int weight)
    {
        for (int i = 0; i < weight; i++)
        {
            this.wanderPos.Add(pos);
        }
    }
}
