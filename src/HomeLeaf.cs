/*
 * Drifts two leaf images across the screen, each on its own cycle. An Init coroutine places a leaf
 * and its shadow at random spots, picks random speeds and a cycle length, and starts a repeating
 * invoke that may flip directions. After the cycle it restarts itself after a 1 to 4 second pause.
 * FixedUpdate moves and spins the leaves by their current speeds; the shadows are placed but not
 * moved.
 */
using System.Collections;
using UnityEngine;

public class HomeLeaf : MonoBehaviour
{
    public RectTransform fengye;
    public RectTransform fengyeShadow;
    /// <summary>
    /// Seconds between direction checks, 2.5 to 4.
    /// </summary>
    private float fengyeChangeTime;
    /// <summary>
    /// Length of one drift cycle, 10 to 15 seconds, before the leaf is placed again.
    /// </summary>
    private float fengyeTotalTime;
    private float fengyeSpeedX;
    private float fengyeSpeedY;
    private float fengyeRotaSpeed;
    private Vector2 fengyeInitPos;
    private Vector2 fengyeShadowInitPos;

    public RectTransform normalye;
    public RectTransform normalyeShadow;
    private float normalChangeTime;
    private float normalTotalTime;
    private float normalSpeedX;
    private float normalSpeedY;
    private float normalRotaSpeed;
    private Vector2 normalInitPos;
    private Vector2 normalShadowInitPos;

    private void Awake()
    {
        // A zero delay places each leaf at the start rather than after a pause; until then its
        // speeds are zero, so FixedUpdate leaves it still.
        StartCoroutine(InitFengye(0));
        StartCoroutine(InitNormalye(0));
    }

    private void FixedUpdate()
    {
        // Speeds are in anchored units per second; for example, speedX 60 with a 0.02 s step moves
        // the leaf 1.2 units.
        fengye.anchoredPosition += new Vector2(fengyeSpeedX * Time.fixedDeltaTime, fengyeSpeedY * Time.fixedDeltaTime);
        fengye.Rotate(new Vector3(0f, 0f, fengyeRotaSpeed * Time.fixedDeltaTime));

        normalye.anchoredPosition += new Vector2(normalSpeedX * Time.fixedDeltaTime, normalSpeedY * Time.fixedDeltaTime);
        normalye.Rotate(new Vector3(0f, 0f, normalRotaSpeed * Time.fixedDeltaTime));
    }

    IEnumerator InitFengye(float time)
    {
        yield return new WaitForSeconds(time);

        fengyeInitPos = new Vector2(Random.Range(10f, 1700f), Random.Range(740f, 1180f));
        fengyeShadowInitPos = new Vector2(Random.Range(10f, 1700f), Random.Range(740f, 1180f));
        fengye.anchoredPosition = fengyeInitPos;
        fengyeShadow.anchoredPosition = fengyeShadowInitPos;

        fengyeChangeTime = Random.Range(2.5f, 4f);
        fengyeTotalTime = Random.Range(10f, 15f);
        fengyeSpeedX = Random.Range(-85f, 85f);
        // The Y range runs from -85 to 45, so it leans downward and leaves tend to fall.
        fengyeSpeedY = Random.Range(-85f, 45f);
        fengyeRotaSpeed = Random.Range(-45f, 45f);

        // The last cycle's speed changer stops, so one changer runs for this leaf.
        CancelInvoke("ChangeFengyeSpeed");
        InvokeRepeating("ChangeFengyeSpeed", fengyeChangeTime, fengyeChangeTime);
        yield return new WaitForSeconds(fengyeTotalTime);
        // Each cycle starts a new coroutine and this one then ends, so one chain runs per leaf.
        StartCoroutine(InitFengye(Random.Range(1f, 4f)));
    }

    private void ChangeFengyeSpeed()
    {
        // With int arguments Random.Range returns 0 to 4, so each value flips with a one-in-five
        // chance per check.
        if (Random.Range(0, 5) == 0)
            fengyeSpeedX = (fengyeSpeedX * -1);
        if (Random.Range(0, 5) == 0)
            fengyeSpeedY = (fengyeSpeedY * -1);
        if (Random.Range(0, 5) == 0)
            fengyeRotaSpeed = (fengyeRotaSpeed * -1);
    }

    IEnumerator InitNormalye(float time)
    {
        yield return new WaitForSeconds(time);

        normalInitPos = new Vector2(Random.Range(10f, 1700f), Random.Range(740f, 1180f));
        normalShadowInitPos = new Vector2(Random.Range(10f, 1700f), Random.Range(740f, 1180f));
        normalye.anchoredPosition = normalInitPos;
        normalyeShadow.anchoredPosition = normalShadowInitPos;

        normalChangeTime = Random.Range(2.5f, 4f);
        normalTotalTime = Random.Range(10f, 15f);
        normalSpeedX = Random.Range(-85f, 85f);
        normalSpeedY = Random.Range(-85f, 45f);
        normalRotaSpeed = Random.Range(-45f, 45f);

        // Same reset as for the first leaf, keeping a single speed changer for this leaf.
        CancelInvoke("ChangeNormalyeSpeed");
        InvokeRepeating("ChangeNormalyeSpeed", normalChangeTime, normalChangeTime);
        yield return new WaitForSeconds(normalTotalTime);
        StartCoroutine(InitNormalye(Random.Range(1f, 4f)));
    }

    private void ChangeNormalyeSpeed()
    {
        if (Random.Range(0, 5) == 0)
            normalSpeedX = (normalSpeedX * -1);
        if (Random.Range(0, 5) == 0)
            normalSpeedY = (normalSpeedY * -1);
        if (Random.Range(0, 5) == 0)
            normalRotaSpeed = (normalRotaSpeed * -1);
    }
}
