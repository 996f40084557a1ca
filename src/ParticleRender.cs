/*
 * Makes the attached particle system simulate in world space on Awake.
 */
using UnityEngine;

public class ParticleRender : MonoBehaviour
{
	private void Awake()
	{
		ParticleSystem.MainModule main = base.GetComponent<ParticleSystem>().main;
		main.simulationSpace = ParticleSystemSimulationSpace.World;
	}
}
