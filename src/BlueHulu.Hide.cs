using UnityEngine;

public partial class BlueHulu
{
    /// <summary>
    /// The gourd's hiding body, once it has been caught.
    /// </summary>
    public Transform hulu;
}
