using System;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// A button of a thing of the world: a press runs its function.
/// </summary>
public class PressCheck : MonoBehaviour, IPointerDownHandler
{
    public Transform checkRenderId;

    private Action function;

    public void SetFunction(Action function)
    {
        this.function = function;
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if (this.function != null)
        {
            this.function();
        }
    }
}
