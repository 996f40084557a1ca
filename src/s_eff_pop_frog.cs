using UnityEngine;

/// <summary>
/// A frog that went away, as it was: its object, parent, place, scale and facing.
/// </summary>
public class s_eff_pop_frog
{
    public GameObject obj;

    public GameObject parent;

    public Vector3 pos;

    public Vector3 scale;

    public bool faceRight;

    public bool miss;
}
