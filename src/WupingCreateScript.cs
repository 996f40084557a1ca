using UnityEngine;

/// <summary>
/// Makes things of the world by id.
/// </summary>
public class WupingCreateScript : MonoBehaviour
{
    public static WupingCreateScript instance;

    private void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// A new thing of that id, hidden until it is shown.
    /// </summary>
    public BaseWupi GetWupi(int id, float y, int type)
    {
        GameObject go = new GameObject("wupi" + id);
        go.SetActive(false);
        go.AddComponent<SpriteRenderer>();
        Wupi wupi = go.AddComponent<Wupi>();
        wupi.thingId = id;
        return wupi;
    }
}
