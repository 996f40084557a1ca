using UnityEngine;

/// <summary>
/// The monkey's tree: it plays an action by number, and freezes.
/// </summary>
public class HideTaskMonkeyAction : MonoBehaviour
{
    public Animator anim;

    public void BeAction(int index)
    {
        this.anim.Play("action" + index);
    }

    public void BeFrozen()
    {
        this.anim.speed = 0f;
    }
}
