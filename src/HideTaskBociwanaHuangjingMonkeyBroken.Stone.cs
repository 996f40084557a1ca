using System.Collections;
using UnityEngine;

public partial class HideTaskBociwanaHuangjingMonkeyBroken
{
    /// <summary>
    /// The stone cracks half a second after the player steps on it.
    /// </summary>
    private IEnumerator TheStoneBroken()
    {
        yield return new WaitForSeconds(0.5f);
        this.liehengObj.SetActive(true);
    }
}
