using UnityEngine;

/// <summary>
/// Art that the game's things share.
/// </summary>
public class GameConstants
{
    public static GameConstants instance = new GameConstants();

    /// <summary>
    /// The place of an item's own object among its objects (Wuping.objs).
    /// </summary>
    public const int WUPING_INDEX_ITEM = 0;

    public Sprite dangerToHouseSprite = Resources.Load<Sprite>("Sprite/dangerToHouse");
}
