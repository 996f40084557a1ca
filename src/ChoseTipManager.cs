/*
 * Shows a short message panel that fades in and slides up, plays a sound, then fades out and
 * slides down after a countdown. ShowText starts the countdown, Update runs it down while the
 * panel is shown, and HideText runs when it reaches zero. isShow blocks new messages until the
 * hide tween finishes.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class ChoseTipManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake to the latest instance, so other code reaches the panel through it.
    /// </summary>
    public static ChoseTipManager instance;

    public RectTransform backRect;
    public Image backImage;
    public Text text;
    /// <summary>
    /// Seconds left before the panel hides itself, counted down only while isShow is true.
    /// </summary>
    private float time;
    private bool isShow;

    private AudioSource audioSource;

    private void Awake()
    {
        instance = this;
        audioSource = gameObject.GetComponent<AudioSource>();
    }

    private void Update()
    {
        if (!isShow)
            return;
        time -= Time.deltaTime;
        if (time <= 0)
            HideText();
    }

    public void ShowText(string msg, float nextTime)
    {
        // A message sent while another is showing is dropped, not queued.
        if (isShow)
            return;
        isShow = true;
        time = nextTime;
        gameObject.SetActive(true);
        StartCoroutine("LazyShowText");
        backImage.DOFade(1f, .3f).SetEase(Ease.Linear);
        text.DOFade(1, .3f).SetEase(Ease.Linear);
        text.text = msg;
        PlayGoldSound();
    }

    IEnumerator LazyShowText()
    {
        backRect.DOAnchorPosY(155, .3f).SetEase(Ease.OutBack);
        yield return null;
    }

    public void HideText()
    {
        backImage.DOFade(0f, .3f).SetEase(Ease.Linear);
        text.DOFade(0, .3f).SetEase(Ease.Linear);
        // isShow clears only when the slide-out completes, so ShowText is still ignored during the
        // 0.3 s hide.
        backRect.DOAnchorPosY(-200, .3f).SetEase(Ease.InBack).OnComplete(()=> { gameObject.SetActive(false); isShow = false; });
    }

    public void PlayGoldSound()
    {
        Global.PLayAudio(audioSource, ResManager.LoadResource<AudioClip>("Music/Music_Rock"));
    }
}
