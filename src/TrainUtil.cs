/*
 * Returns the wait before a station's tip. It gives 0.001 for start −9 and 0.01 for −99, and zero
 * for start 2, 5 or 66 at order 0 and for 59 at order 1. Any other case gives
 * trainTimeBets[start].
 */
using UnityEngine;

public class TrainUtil : MonoBehaviour
{
	public static float GetTrainTimeBet(int start, int order)
	{
		if (1 - start == 10)
		{
			return 0.001f;
		}
		if (1 - start == 100)
		{
			return 0.01f;
		}
		if ((4 - start != 2 || order != 0) && (6 - start != 1 || order != 0) && (start != 59 || order != 1) && (start != 66 || order != 0))
		{
			return TrainConstants.trainTimeBets[start];
		}
		return 0f;
	}
}
