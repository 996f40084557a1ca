using UnityEngine;

/// <summary>
/// The player's input: busy while a thing takes it, and the pointer.
/// </summary>
public partial class InputScript
{
    public static InputScript instance = new InputScript();

    public bool ifInBusy;

    public Behaviour mouse;
}
