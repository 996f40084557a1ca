using System.Collections;
using UnityEngine;

/// <summary>
/// The stand's gourd windows (0 empty, 1 pending, 2 placed), and the ends of putting the gourds
/// on and of taking the seven-coloured gourd.
/// </summary>
public partial class HuluShanWupi
{
    public int[] windows = new int[4];

    private bool put;

    private IEnumerator EndPutAllHulu()
    {
        yield return new WaitForSeconds(1f);
        this.put = true;
        this.caijiBtn.SetActive(true);
        Singleton<GameIn>.Instance.canTouch = true;
    }

    private IEnumerator EndGetQicaiHulu()
    {
        this.qicaiHulu.SetActive(true);
        yield return new WaitForSeconds(1f);
        this.startHide = true;
        Singleton<GameIn>.Instance.canTouch = true;
    }
}
