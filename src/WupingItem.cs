using UnityEngine;

/// <summary>
/// The item of a thing of the world, by its id: a training point's task.
/// </summary>
public class WupingItem : MonoBehaviour
{
	public int id;
}
