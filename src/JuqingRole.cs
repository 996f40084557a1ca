using UnityEngine;

/// <summary>
/// A role the story summons: whether it was summoned, how long it lives (-1 for good) and its
/// sprite (a Spine skeleton).
/// </summary>
public class JuqingRole : MonoBehaviour
{
    public bool isSummon;

    public float liveTime;

    public Component sprite;

    public void SetWqlAnim(string anim)
    {
        (this.sprite as Spine_A).GetAnim(anim, true);
    }
}
