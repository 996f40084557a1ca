using System.Collections;
using UnityEngine;

/// <summary>
/// The emu as a hunter: its state, its prey, its parts and the hunt's managers.
/// </summary>
public partial class EmoAI
{
    public enum State
    {
        Normal,
        Run
    }

    public State nowState;

    public bool isChasing;

    public bool isHiding;

    public bool isGoingToEat;

    public bool isKilltheAnimal;

    public string eatName;

    public GameObject smokeObj;

    public GameObject particleObji;

    public GameObject rake;

    /// <summary>
    /// Where a caught animal is carried.
    /// </summary>
    public GameObject BindRelic;

    public GameObject gotdogObj;

    public breakInTowelTrail breakInTowelTrail;

    public wolfGodMgr wolfGodMgr;

    public facebookMgr facebookMgr;

    public presentMgr presentMgr;

    public stagePresentMgr stagePresentMgr;

    public void ChangeStateTo(State state)
    {
        this.nowState = state;
    }

    /// <summary>
    /// The prey is caught: the hunt is over and the emu stands.
    /// </summary>
    private void TrapTheAnimal()
    {
        this.isGoingToEat = false;
        this.ChangeStateTo(State.Normal);
        this.ToIdle();
    }

    private void EmoDisappear()
    {
        this.ShowSprites(false);
    }

    private void UnHideEmo()
    {
        this.ShowSprites(true);
    }

    private void ShowSprites(bool show)
    {
        foreach (SpriteRenderer sprite in this.spriteRenders)
        {
            sprite.enabled = show;
        }
        this.frogShadow.enabled = show;
    }

    private void RecoverColor()
    {
        foreach (SpriteRenderer sprite in this.spriteRenders)
        {
            sprite.color = Color.white;
        }
    }

    private IEnumerator OnActive()
    {
        this.UnHideEmo();
        yield break;
    }

    /// <summary>
    /// Hit, the emu stands a second, then walks on.
    /// </summary>
    private IEnumerator StopAfterHitAnimal()
    {
        yield return new WaitForSeconds(1f);
        this.ToWalk();
    }

    private void DestroyWolf()
    {
        Object.Destroy(base.gameObject);
    }
}
