using System.Collections.Generic;

/// <summary>
/// The hand board: the items shown in the player's hand, by id and count.
/// </summary>
public class HandBoardController
{
    public static HandBoardController instance = new HandBoardController();

    public Dictionary<int, int> handWupings = new Dictionary<int, int>();
}
