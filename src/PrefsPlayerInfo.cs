/*
 * Six names, numbered 0 to 5 in declaration order.
 */
using UnityEngine;

public enum PrefsPlayerInfo
{
    PlayerHandThings,
    PlayerTool,
    PlayerHealthInfo,
    PlayerWeather,
    PlayerInfo,
    PlayerCamera
}
