using UnityEngine;

/// <summary>
/// Feedback lines of the story: each is logged.
/// </summary>
public static class FeedBackAgent
{
    public static void SetFeedBack(FeedBackInfo info)
    {
        Debug.Log("FeedBack " + info.type + ": " + info.sayInfo);
    }
}
