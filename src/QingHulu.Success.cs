using System.Collections;
using UnityEngine;

public partial class QingHulu
{
    /// <summary>
    /// The gourd's quest succeeds once the camera has stayed on it.
    /// </summary>
    private IEnumerator WaitSuccess()
    {
        yield return new WaitForSeconds(1.5f);
        this.nowSuccess = true;
    }
}
