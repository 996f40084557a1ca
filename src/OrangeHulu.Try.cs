using UnityEngine;

public partial class OrangeHulu
{
    /// <summary>
    /// The button that tries the gourd.
    /// </summary>
    public GameObject tryBtn;
}
