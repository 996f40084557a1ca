using UnityEngine;

/// <summary>
/// A tween of the object's own values from one to another over its duration, begun afresh by
/// Begin; it stops at the end value.
/// </summary>
public abstract class UITweener : MonoBehaviour
{
    public Vector3 from;

    public Vector3 to;

    public float duration = 1f;

    private float elapsed;

    protected static T Begin<T>(GameObject go, float duration) where T : UITweener
    {
        T tween = go.GetComponent<T>();
        if (tween == null)
        {
            tween = go.AddComponent<T>();
        }
        tween.duration = duration;
        tween.elapsed = 0f;
        tween.enabled = true;
        return tween;
    }

    private void Update()
    {
        this.elapsed += Time.deltaTime;
        float t = Mathf.Min(this.elapsed / this.duration, 1f);
        this.Apply(Vector3.LerpUnclamped(this.from, this.to, t));
        if (t >= 1f)
        {
            base.enabled = false;
        }
    }

    protected abstract void Apply(Vector3 value);
}
