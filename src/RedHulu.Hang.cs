using System.Collections;
using UnityEngine;

/// <summary>
/// The red gourd's throw (from a to b, its heights, direction and angle), its fall sounds, and the
/// words it says after the player hangs from it.
/// </summary>
public partial class RedHulu
{
    public Vector3 a;

    public Vector3 b;

    private float initY;

    private float createY;

    private bool isThrowing;

    private Vector2 moveDirection;

    private float targetAngle;

    public AudioSource[] fallSounds;

    private IEnumerator SpeakAfterWords()
    {
        yield return new WaitForSeconds(1.5f);
        this.success = true;
        TestToast.instance.MakeToast(ScriptLocalization.Get("redHuluWords"), 3f);
    }
}
