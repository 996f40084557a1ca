using System;
using UnityEngine;

/// <summary>
/// Signs the player in to Game Center.
/// </summary>
public static class GameCenter
{
    public static void AuthenticateLocalPlayer(Action<bool> back)
    {
        Social.localUser.Authenticate(back);
    }
}
