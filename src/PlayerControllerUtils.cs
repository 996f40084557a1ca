using System;
using UnityEngine;

/// <summary>
/// Switches the player's parts on and off.
/// </summary>
public static class PlayerControllerUtils
{
    public static void SetComponentEnabled(Type type, bool explored)
    {
        ((Behaviour)GlobalVariables.Instance.playerGameObject.GetComponent(type)).enabled = explored;
    }
}
