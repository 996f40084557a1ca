/*
 * Three layers: Ground is 0, Default is 1 and Front is 2.
 */
using UnityEngine;

public enum SortingLayers
{
    Ground,
		Default,
		Front
}
