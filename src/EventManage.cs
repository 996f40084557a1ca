using UnityEngine;

/// <summary>
/// Game events of the hidden things.
/// </summary>
public partial class EventManage
{
    public static EventManage Instance = new EventManage();

    public void ShidiaoEat(string itemName, int timeBase, int moreInfo, int datNum, bool isShenfen)
    {
        Debug.Log("shidiao eaten " + itemName + " " + datNum);
    }
}
