/*
 * Sizes two bars from food and water ratios, keeps the box over a world target on screen, and
 * hides it three seconds after the last ShowBlood.
 */
using UnityEngine;
using UnityEngine.UI;

public class NpcBloodBox : MonoBehaviour
{
    public RectTransform rect;

    public RectTransform shiwuRect;
    public RectTransform waterRect;

    public float widthMax;
    
    private float showTime;

    private Transform target;
    public void ShowBlood(float shiwuBili, float waterBili, Transform bloodTarget)
    {
        if (PeoplePlayer.instance != null)
        {
            target = bloodTarget;
            gameObject.SetActive(true);
            // Each bar is 90% of widthMax times its ratio: widthMax 100 and ratio 0.5 give 45.
            // Without PeoplePlayer.instance, the target becomes a PeoplePlayer found in the scene
            // and the bars are thinner.
            shiwuRect.sizeDelta = new Vector2(widthMax * 0.9f * shiwuBili, 3.17f);
            waterRect.sizeDelta = new Vector2(widthMax * 0.9f * waterBili, 4.37f);
            showTime = 0;
        }
        else
        {
            target = FindObjectOfType<PeoplePlayer>().transform;
            gameObject.SetActive(true);
            shiwuRect.sizeDelta = new Vector2(widthMax * 0.9f * shiwuBili, 1.7f);
            waterRect.sizeDelta = new Vector2(widthMax * 0.9f * waterBili, 2.5f);
            showTime = 0;
        }
    }

    public void HideBlood()
    {
        gameObject.SetActive(false);
        // Hiding also moves the box 50 units up in local space.
        transform.localPosition = new Vector3(0, 50, 0);
    }

    void Update()
    {
            showTime += Time.deltaTime;
            if (showTime > 3)
            {
                HideBlood();
            }
            else
            {
                // The screen point is offset by the first Canvas found, looked up again every
                // frame.
                var targetScreenPositon2D = Camera.main.WorldToScreenPoint(target.position);
                rect.position = new Vector3(targetScreenPositon2D.x, targetScreenPositon2D.y, 0)
                    - FindObjectOfType<Canvas>().transform.position;
            }
    }
}
