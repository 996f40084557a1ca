using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// A story role's body: its sprite (a Spine skeleton), its sounds, its side collider and its
/// attacks.
/// </summary>
public class JuqingWQL : MonoBehaviour
{
    public Component sprite;

    public AudioClip[] audios;

    public void DoSideCollider(float width)
    {
        ComponentTools.GetOrAddComponent<BoxCollider>(base.gameObject).size = new Vector3(width, 1f, 1f);
    }

    /// <summary>
    /// After delay, plays sound index (onStart runs as it starts) and runs onEnd once it is over.
    /// </summary>
    public void PlayAudio(int index, float delay, Action onStart = null, Action onEnd = null)
    {
        base.StartCoroutine(this.Play(index, delay, onStart, onEnd));
    }

    private IEnumerator Play(int index, float delay, Action onStart, Action onEnd)
    {
        yield return new WaitForSeconds(delay);
        AudioSource source = ComponentTools.GetOrAddComponent<AudioSource>(base.gameObject);
        source.clip = index < this.audios.Length ? this.audios[index] : null;
        source.Play();
        onStart?.Invoke();
        yield return new WaitForSeconds(source.clip != null ? source.clip.length : 0f);
        onEnd?.Invoke();
    }

    public void DoYinmoAttack(int type, float a, float b, MarkLayer layer, float range, bool isHit = false)
    {
        (this.sprite as Spine_A).GetAnim("attack" + type, false);
    }

    public void SetWqlAnim(string anim)
    {
        (this.sprite as Spine_A).GetAnim(anim, true);
    }
}
