using System.Collections;
using UnityEngine;

/// <summary>
/// A person's walking and its bell: the walk speeds (full speed from MaxWalkSheild away), where the
/// person stands (on land, the shallow or deep sea, in water, at the bottom, in a cave), the
/// yellow item in use, stamina, and the bell that rings and shakes (shakeObjs about ringOrgPos).
/// </summary>
public class PeopleSound : MonoBehaviour
{
    public float walkSpeedNormal = 1f;

    public float walkSpeedFast = 2f;

    public float MaxWalkSheild = 1f;

    public bool isTerrain = true;

    public bool isSea2;

    public bool isSea3;

    public bool isInWate;

    public bool isInBottom;

    public bool hadInCave;

    public bool iteamYellowDaojuOn;

    public float staminaValue = 100f;

    public AudioSource ringSource;

    public bool soundPlaying;

    public float ringShakeTime;

    public Transform[] shakeObjs;

    public Vector3 ringOrgPos;

    /// <summary>
    /// Rings the bell once.
    /// </summary>
    public void SetOnceSoundPlay()
    {
        soundPlaying = true;
        ringSource.Play();
    }

    /// <summary>
    /// The bell shakes for time seconds while the child is taken up, then stops.
    /// </summary>
    public IEnumerator BabyControl(float time)
    {
        ringShakeTime = time;
        while (ringShakeTime > 0f)
        {
            ringShakeTime -= Time.deltaTime;
            yield return null;
        }
        ringShakeTime = 0f;
        soundPlaying = false;
        ringSource.Stop();
    }
}
