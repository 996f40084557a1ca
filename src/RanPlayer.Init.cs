using System.Collections;
using UnityEngine;

public partial class RanPlayer
{
    /// <summary>
    /// After a frame, once the companion is there: the one he follows, then he may move.
    /// </summary>
    private IEnumerator InitParam()
    {
        yield return null;
        this.laolaTarget = LaolaPlayer.instance.transform;
        this.initEnd = true;
    }

    /// <summary>
    /// Turns his collider back on once he has stood up.
    /// </summary>
    private void TurnColl()
    {
        this.capsuleColl.enabled = true;
    }

    public Transform Find(string name)
    {
        return base.transform.Find(name);
    }
}
