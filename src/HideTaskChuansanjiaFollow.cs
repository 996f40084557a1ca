using UnityEngine;

/// <summary>
/// The traveller following the player on the ground, 3 a second, keeping a unit away.
/// </summary>
public class HideTaskChuansanjiaFollow : MonoBehaviour
{
    public float speed = 3f;

    private void Update()
    {
        Vector3 gap = GlobalVariables.Instance.playerGameObject.transform.position - base.transform.position;
        gap.y = 0f;
        if (gap.magnitude > 1f)
        {
            base.transform.position += gap.normalized * Mathf.Min(this.speed * Time.deltaTime, gap.magnitude - 1f);
        }
    }
}
