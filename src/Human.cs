using UnityEngine;

/// <summary>
/// A guard of the camp: his house and the day he came.
/// </summary>
public class Human
{
    public Vector3 house;

    public long day;
}
