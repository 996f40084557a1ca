using System;
using UnityEngine;

/// <summary>
/// A button of a thing of the world: a press runs its function.
/// </summary>
public class PressCheck : MonoBehaviour
{
    public Transform checkRenderId;

    private Action function;

    public void SetFunction(Action function)
    {
        this.function = function;
    }
}
