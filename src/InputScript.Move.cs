using DG.Tweening;
using UnityEngine;

/// <summary>
/// Things moved away by the game, out of the player's reach.
/// </summary>
public partial class InputScript
{
    /// <summary>
    /// Slides the thing to the local position over half a second.
    /// </summary>
    public void RemoveObjMove(Transform obj, Vector3 localPosition)
    {
        obj.DOLocalMove(localPosition, 0.5f);
    }
}
