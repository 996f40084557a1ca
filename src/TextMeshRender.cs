/*
 * Caches the MeshRenderer on the same object when it wakes.
 */
using UnityEngine;

public class TextMeshRender : MonoBehaviour
{
	private void Awake()
	{
		this.meshRenderer = base.GetComponent<MeshRenderer>();
	}

	private MeshRenderer meshRenderer;
}
