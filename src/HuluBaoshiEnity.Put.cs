using System.Collections;
using UnityEngine;

public partial class HuluBaoshiEnity
{
    /// <summary>
    /// The gem shows on its slot, then glides into the gourd, which shakes; the player may touch
    /// again.
    /// </summary>
    private IEnumerator EndPutBaoshi()
    {
        this.buttonObj.SetActive(false);
        this.baoshiObj.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        this.baseHulu.PutBaoshiOn();
        Singleton<GameIn>.Instance.canTouch = true;
    }
}
