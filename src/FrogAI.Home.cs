using UnityEngine;

/// <summary>
/// A frog by its home: back within a unit of it, weak once away too long (the homes set it),
/// hidden in water, caught or trapped.
/// </summary>
public partial class FrogAI
{
    public bool isWeak;

    public bool isBeCatch;

    public bool isBeCater;

    public FrogHome frogHome;

    public survivalObjectsMgr survivalObjectsMgr;

    public bool isBack
    {
        get { return (base.transform.localPosition - this.homePosition).magnitude < 1f; }
    }

    private void HideFrog()
    {
        this.ShowSprites(false);
    }

    private void UnHideFrog()
    {
        this.ShowSprites(true);
    }

    /// <summary>
    /// Out at its home again: free and seen, unless in water.
    /// </summary>
    private void ShowFrog()
    {
        this.isBeCatch = false;
        this.ShowSprites(!this.isInWater);
    }

    private void ShowSprites(bool show)
    {
        foreach (SpriteRenderer sprite in this.spriteRenders)
        {
            sprite.enabled = show;
        }
        this.frogShadow.enabled = show;
    }

    private void MoveStop()
    {
        this.speed = 0f;
        this.moveX = 0f;
        this.moveY = 0f;
    }

    /// <summary>
    /// Caught by a hunter at pos: it stops and moves no more.
    /// </summary>
    public void TrapFrog(Vector3 pos)
    {
        this.MoveStop();
        this.isBeCatch = true;
    }
}
