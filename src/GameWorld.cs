using UnityEngine;

/// <summary>
/// The world's living things, found by name.
/// </summary>
public class GameWorld
{
    public GameObject FindAssistantOne(AssistantName name)
    {
        return GameObject.Find(name.ToString());
    }
}
