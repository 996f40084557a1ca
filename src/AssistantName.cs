/// <summary>
/// The player's assistants on the island.
/// </summary>
public enum AssistantName
{
}
