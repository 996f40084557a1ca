using System;
using System.Collections;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// Tweens by hash table, as DOTween's: a fade of the sprite's alpha ("amount") or of the audio
/// source's volume ("volume"), a move to ("x", "y") or by ("amount"), a scale to ("scale") and a
/// value ("from", "to", "onupdate"), each over "time" seconds. Every tween moves linearly.
/// </summary>
public static class iTween
{
    public enum EaseType
    {
        linear,
        easeInOutSine,
        easeInOutCubic
    }

    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            hash[args[i]] = args[i + 1];
        }
        return hash;
    }

    private static float Float(Hashtable hash, string key)
    {
        return Convert.ToSingle(hash[key]);
    }

    public static void FadeTo(GameObject target, Hashtable hash)
    {
        SpriteRenderer sprite = target.GetComponent<SpriteRenderer>();
        if (sprite == null)
        {
            return;
        }
        DOTween.To(() => new Vector3(sprite.color.a, 0f, 0f), v => sprite.color = new Color(sprite.color.r, sprite.color.g, sprite.color.b, v.x), new Vector3(Float(hash, "amount"), 0f, 0f), Float(hash, "time"));
    }

    public static void AudioTo(GameObject target, Hashtable hash)
    {
        AudioSource audio = target.GetComponent<AudioSource>();
        if (audio == null)
        {
            return;
        }
        DOTween.To(() => new Vector3(audio.volume, 0f, 0f), v => audio.volume = v.x, new Vector3(Float(hash, "volume"), 0f, 0f), Float(hash, "time"));
    }

    public static void MoveTo(GameObject target, Hashtable hash)
    {
        Transform t = target.transform;
        t.DOMove(new Vector3(Float(hash, "x"), Float(hash, "y"), t.position.z), Float(hash, "time"));
    }

    public static void MoveBy(GameObject target, Hashtable hash)
    {
        Transform t = target.transform;
        t.DOMove(t.position + (Vector3)hash["amount"], Float(hash, "time"));
    }

    public static void ScaleTo(GameObject target, Hashtable hash)
    {
        target.transform.DOScale((Vector3)hash["scale"], Float(hash, "time"));
    }

    public static void ValueTo(GameObject target, Hashtable hash)
    {
        Action<object> update = (Action<object>)hash["onupdate"];
        Vector3 value = new Vector3(Float(hash, "from"), 0f, 0f);
        DOTween.To(() => value, v => update(v.x), new Vector3(Float(hash, "to"), 0f, 0f), Float(hash, "time"));
    }
}
