using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Fades a value from one end to the other over a time, in the frame loop.
/// </summary>
public class Fader : MonoBehaviour
{
    public float value;

    /// <summary>
    /// Calls update with each step's value, from start to end over time (in real time when
    /// realtime), then end; begin runs first.
    /// </summary>
    public static void Execute(Action update, float time, float start, float end, bool realtime, Action begin, Action finish)
    {
        Fader fader = new GameObject("fader").AddComponent<Fader>();
        fader.StartCoroutine(fader.Run(update, time, start, end, begin, finish));
    }

    private IEnumerator Run(Action update, float time, float start, float end, Action begin, Action finish)
    {
        begin?.Invoke();
        for (float t = 0f; t < time; t += Time.deltaTime)
        {
            value = Mathf.Lerp(start, end, t / time);
            update();
            yield return null;
        }
        value = end;
        update();
        finish?.Invoke();
        Destroy(gameObject);
    }
}
