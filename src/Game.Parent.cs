using UnityEngine;

/// <summary>
/// The game's shared objects: the parent of the screen's managers. (Its file is not Game.cs, which
/// would clash with GAME.cs where file names ignore case.)
/// </summary>
public static partial class Game
{
    public static GameObject parentObj;
}
