using DG.Tweening;
using UnityEngine;

/// <summary>
/// The player's skill move: set on a target, the player dashes to it on the ground (x and z), 10 a
/// second, stopping a unit short; cancelled, the dash stops where it is.
/// </summary>
public class PlayerSkillMove : MonoBehaviour
{
    public Transform target;

    public int skillId;

    public float speed = 10f;

    public void SetTarget(Transform target, int skillId)
    {
        this.target = target;
        this.skillId = skillId;
        DOTween.Kill(this);
        Vector3 gap = target.position - base.transform.position;
        gap.y = 0f;
        if (gap.magnitude > 1f)
        {
            base.transform.DOMove(base.transform.position + gap.normalized * (gap.magnitude - 1f), (gap.magnitude - 1f) / this.speed).SetId(this);
        }
    }

    public void CancelTarget()
    {
        this.target = null;
        DOTween.Kill(this);
    }
}
