using UnityEngine;

/// <summary>
/// A training point's outer holder: the floor tree it places.
/// </summary>
public class TrainPointOut : MonoBehaviour
{
	public Transform floorTreePointOut;
}
