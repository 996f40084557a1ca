using UnityEngine;

/// <summary>
/// Checks a place param against the things stacked from it.
/// </summary>
public class StackPrefabTrigger : MonoBehaviour
{
    public static StackPrefabTrigger instance;

    private void Awake()
    {
        instance = this;
    }

    public void CheckModifyByParam(PlaceParam param)
    {
    }
}
