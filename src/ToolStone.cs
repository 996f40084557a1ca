using UnityEngine;

/// <summary>
/// The stone tool; ifShow says whether the tool in hand shows it.
/// </summary>
public class ToolStone : MonoBehaviour
{
    public bool ifShow;
}
