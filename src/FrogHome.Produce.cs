using UnityEngine;

/// <summary>
/// What a frog home keeps: its frogs' eat type, the frog out now, the visits counted and the
/// chance that a visit gives raw meat, and the level's managers that it calls.
/// </summary>
public partial class FrogHome
{
    public int eatType;

    /// <summary>
    /// The chance, out of 100, that a visit after an earlier one gives raw meat.
    /// </summary>
    public float matchProbability;

    public GameObject currentFrog;

    public AudioClip productSound;

    public survivalObjectsMgr survivalObjectsMgr;

    public objectProduceMgr objectProduceMgr;

    public productMgr productMgr;

    private bool isMatch;

    private int comeCount;

    private float waitTime;

    private float comeTime;

    private string insideName;

    private void AudioPlay(AudioClip clip, float volume, float pitch)
    {
        AudioSource.PlayClipAtPoint(clip, base.transform.position);
    }
}
