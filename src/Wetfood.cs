using UnityEngine;

/// <summary>
/// Fresh food lying in the world, such as the raw meat that a frog home gives.
/// </summary>
public class Wetfood : MonoBehaviour
{
    public Animator anim;
}
