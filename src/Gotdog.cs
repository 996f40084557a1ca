using UnityEngine;

/// <summary>
/// The dog that the emu runs from; its animator tells when it dies.
/// </summary>
public class Gotdog : MonoBehaviour
{
    public Animator gotdogAni;
}
