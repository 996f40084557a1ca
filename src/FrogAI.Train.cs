using UnityEngine;

/// <summary>
/// The training level's frog and bird icons, which its stations show.
/// </summary>
public partial class FrogAI
{
	public Transform frogIcon;

	public Transform birdIcon;
}
