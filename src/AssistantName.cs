/// <summary>
/// The player's assistants on the island, each found by its object's name.
/// </summary>
public enum AssistantName
{
    laola
}
