/*
 * Plays clips on one AudioSource and stops them after fixed delays: the start clip after 50
 * seconds, and shuqin1 after 26 seconds, followed by EndPlayMusic on the stored instrument.
 */
using UnityEngine;

public class HideTaskOdingMusic : MonoBehaviour
{
    public AudioSource odinMusic;
    public AudioClip odinStart, shuqin1,shuqin2,shuqin3,shuqin4;
    public HideTaskOdinLevel7SuqinEnity shuqinEnity;
    public void PlayOdinStart()
    {
        odinMusic.clip = odinStart;
        odinMusic.Play();
        StartCoroutine(EndTheMusic(50));
    }

    private System.Collections.IEnumerator EndTheMusic(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        odinMusic.Stop();
        yield break;
    }

    public void PlayShuqin(HideTaskOdinLevel7SuqinEnity shuqin)
    {
        odinMusic.clip = shuqin1;
        odinMusic.Play();
        StartCoroutine(EndShuqinMusic(26));
        // Stored after Play starts, but read only when the 26-second wait ends.
        shuqinEnity = shuqin;
    }
    private System.Collections.IEnumerator EndShuqinMusic(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        odinMusic.Stop();
        // Unity's equality also treats a destroyed instrument as null here, so no call is made.
        if(shuqinEnity != null)
        {
            shuqinEnity.EndPlayMusic();
        }
        yield break;
    }
}
