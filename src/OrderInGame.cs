using UnityEngine;

/// <summary>
/// A thing's place in a quest: the entity it stands for and its order (the instruction's text).
/// </summary>
public class OrderInGame
{
    public GameObject enity;

    public string orderInstr = "";
}
