using UnityEngine;

/// <summary>
/// The gourd quest in the level: the player's gems and gourds (items of the player's bag, by
/// InItemId), whether the player may touch things, and the camera's stay at a point.
/// </summary>
public partial class GameIn
{
    private static readonly InItemId[] hulus = { InItemId.橙葫芦, InItemId.红葫芦, InItemId.紫葫芦, InItemId.紫色葫芦 };

    public bool canTouch = true;

    public bool showHideButton = true;

    public bool peopleIsSmallSignBig;

    public int hasPlayFallTask;

    public PeoplePlayer peopleNowControl
    {
        get { return GameManager.instance.door1.GetComponent<PeoplePlayer>(); }
    }

    public bool CheckBagHasThisId(InItemId id)
    {
        return PlayerDataManager.instance.hasBuildWuping((int)id) > 0;
    }

    public void CutBagId(InItemId id)
    {
        PlayerDataManager.instance.ChangeThing((int)id, -1);
    }

    /// <summary>
    /// How many of the four gourds the bag holds.
    /// </summary>
    public int CheckAllHuluNum()
    {
        int count = 0;
        foreach (InItemId hulu in hulus)
        {
            if (this.CheckBagHasThisId(hulu))
            {
                count++;
            }
        }
        return count;
    }

    public void RemoveAllHulu()
    {
        foreach (InItemId hulu in hulus)
        {
            PlayerDataManager.instance.handThings.Remove((int)hulu);
        }
    }

    /// <summary>
    /// The stand gives the seven-coloured gourd.
    /// </summary>
    public void StartQicaiHulu()
    {
        PlayerDataManager.instance.ChangeThing((int)InItemId.七彩葫芦, 1);
    }

    /// <summary>
    /// The camera stays on pos for time; nothing is drawn here.
    /// </summary>
    public void StayMeet(float time, float size, Vector2 pos, bool follow, bool back)
    {
    }

    /// <summary>
    /// Closes the try tip.
    /// </summary>
    public void CancleReleseTip()
    {
        UIView.PopStaticView("tryGetTip", false, false, null);
    }

    public void StopForgetTimer()
    {
    }

    public void ShowSmallSign()
    {
    }
}
