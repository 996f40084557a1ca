using UnityEngine;

/// <summary>
/// The HUD's views by name: a view is the HUD object of that name, shown or hidden.
/// </summary>
public static class UIView
{
    public static void PopStaticView(string name, bool show, bool anim, object data)
    {
        GameObject view = Find(name);
        if (view != null)
        {
            view.SetActive(show);
        }
    }

    public static void PushViewToStack(string name, object data, object back)
    {
        PopStaticView(name, true, false, data);
    }

    private static GameObject Find(string name)
    {
        foreach (Transform t in Object.FindObjectOfType<Canvas>().GetComponentsInChildren<Transform>(true))
        {
            if (t.name == name)
            {
                return t.gameObject;
            }
        }
        return null;
    }
}
