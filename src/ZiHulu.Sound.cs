using UnityEngine;

public partial class ZiHulu
{
    /// <summary>
    /// The sound of the relief when the gourd lets the player go.
    /// </summary>
    public AudioSource luckeyFansanijiaSounds;
}
