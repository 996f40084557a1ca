using UnityEngine;

/// <summary>
/// Speech bubbles over things: a message (the language's "bubble_ID") over the node for its time.
/// </summary>
public class BubblesMgr
{
    public void SetBubbleMessage(int id, GameObject node, float time, float x, float y)
    {
        GameObject bubble = new GameObject("bubble");
        bubble.transform.SetParent(node.transform, false);
        bubble.transform.localPosition = new Vector3(x, y, 0f);
        bubble.AddComponent<TextMesh>().text = LanguageManager.GetName("bubble_" + id);
        Object.Destroy(bubble, time);
    }
}
