using UnityEngine;

/// <summary>
/// The torch in the player's hand: shown or not, lit or not.
/// </summary>
public class ToolHuoba : MonoBehaviour
{
    public bool ifShow;

    public bool isLit;

    public void Hide(bool show)
    {
        this.ifShow = show;
    }

    public void SwitchHuoBa(bool lit)
    {
        this.isLit = lit;
    }

    public void GetHuobaStart()
    {
    }

    public void ResetHuobaTime()
    {
    }

    public void BuildNewFire()
    {
    }

    public void FastPlayHuoba(float leftTime)
    {
    }
}
