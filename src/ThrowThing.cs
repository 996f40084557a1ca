/*
 * Three throw kinds, numbered 0 to 2 in declaration order.
 */
using UnityEngine;

public enum ThrowThing
{
		ThrowStone,
		ThrowZuzi,
		ThrowArrow
}
