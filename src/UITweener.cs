using UnityEngine;

/// <summary>
/// A tween of the object's own values from one to another over its duration, begun afresh by
/// Begin or PlayForward; it stops at the end value, or with PingPong runs back and forth.
/// </summary>
public abstract class UITweener : MonoBehaviour
{
    public enum Style
    {
        Once,
        PingPong
    }

    public enum Method
    {
        Linear,
        BounceIn
    }

    public Style style;

    public Method method;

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

    public void PlayForward()
    {
        this.elapsed = 0f;
        base.enabled = true;
    }

    private void Update()
    {
        this.elapsed += Time.deltaTime;
        float t = Mathf.Min(this.elapsed / this.duration, 1f);
        if (this.style == Style.PingPong)
        {
            float turn = this.elapsed / this.duration % 2f;
            t = turn <= 1f ? turn : 2f - turn;
        }
        this.Apply(Vector3.LerpUnclamped(this.from, this.to, t));
        if (t >= 1f && this.style == Style.Once)
        {
            base.enabled = false;
        }
    }

    protected abstract void Apply(Vector3 value);
}
