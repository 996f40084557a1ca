/*
 * Plays a logo intro. The first icon appears at once, the second scales up from zero, and the
 * third scales up once the second finishes. Scene 2 loads after five seconds.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class EnterGoodGame : MonoBehaviour
{
    public RectTransform liangxinIcon;
    public RectTransform hykbIcon;
    public RectTransform liangxin2Icon;

    private void Awake()
    {
        // All three icons are hidden in Awake, so none shows before Start sets their zero scales.
        liangxinIcon.gameObject.SetActive(false);
        hykbIcon.gameObject.SetActive(false);
        liangxin2Icon.gameObject.SetActive(false);
    }

    private void Start()
    {
        liangxinIcon.gameObject.SetActive(true);
        hykbIcon.localScale = Vector3.zero;
        liangxin2Icon.localScale = Vector3.zero;
        hykbIcon.gameObject.SetActive(true);
        liangxin2Icon.gameObject.SetActive(true);
        hykbIcon.transform.DOScale(Vector3.one, 1f).SetEase(Ease.OutBack).OnComplete(() =>
            liangxin2Icon.DOScale(Vector3.one, 1f).SetEase(Ease.OutBack));
        StartCoroutine("ToHome");
    }

    IEnumerator ToHome()
    {
        yield return new WaitForSeconds(5f);
        ResManager.LoadScene(2);
    }
}
