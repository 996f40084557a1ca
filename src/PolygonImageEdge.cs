/*
 * A serializable list of edge weights whose count sets the edge count.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Serialization;

[Serializable]
public class PolygonImageEdge
{
	public List<float> Weights
	{
		get
		{
			return this.m_Weights;
		}
		set
		{
			this.m_Weights = value;
		}
	}

	/// <summary>
	/// Fewer than three weights count as one edge: 2 weights give 1, and 5 give 5.
	/// </summary>
	public int EdgeCount
	{
		get
		{
			return (this.m_Weights.Count >= 3) ? this.m_Weights.Count : 1;
		}
	}

	[SerializeField]
	private List<float> m_Weights = new List<float>();
}
