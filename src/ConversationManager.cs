using UnityEngine;

/// <summary>
/// The talks with the companion: chatInfo.okNum lists the requests she may make ("9": to eat).
/// </summary>
public class ConversationManager : MonoBehaviour
{
    public static ConversationManager Instance;

    public ChatInfo chatInfo;

    private void Awake()
    {
        Instance = this;
    }
}
