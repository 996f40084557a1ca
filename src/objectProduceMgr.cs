using UnityEngine;

/// <summary>
/// Makes the level's frogs from its frog prefab; the frogs stand under it.
/// </summary>
public class objectProduceMgr : MonoBehaviour
{
    public static objectProduceMgr instance;

    public GameObject frogPrefab;

    private void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// A frog of the eat type at pos, named after its type, shown when show is set.
    /// </summary>
    public GameObject ProduceFrog(Vector3 pos, int eatType, bool show, bool atHome)
    {
        GameObject frog = Object.Instantiate(this.frogPrefab, pos, Quaternion.identity);
        frog.name = EUnityTools.ParseName(eatType);
        frog.transform.SetParent(base.transform, true);
        frog.GetComponent<FrogAI>().eatType = eatType;
        frog.SetActive(show);
        return frog;
    }
}
