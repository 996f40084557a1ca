using UnityEngine;

/// <summary>
/// Art that the game's things share.
/// </summary>
public class GameConstants
{
    public static GameConstants instance = new GameConstants();

    public Sprite dangerToHouseSprite = Resources.Load<Sprite>("Sprite/dangerToHouse");
}
