using System.Collections;
using UnityEngine;

/// <summary>
/// A gourd's item, whether it was touched, its deep sound, and the wait that gives the player's
/// touches back.
/// </summary>
public partial class BaseHuluWupi
{
    public HuluWuping wuping = new HuluWuping();

    public bool touched;

    public AudioSource deepSound;

    protected bool allVisible
    {
        get { return this.wuping.allVisible; }
    }

    protected IEnumerator ResetMouse()
    {
        yield return new WaitForSeconds(2f);
        InputManager.GetInstance().SetCurrentInputState(true, true);
        Singleton<GameIn>.Instance.canTouch = true;
    }
}
