/*
 * Declares a talk controller reached through the static instance field, with talk texts and past
 * talks kept per DeyeTalkType; every method body is empty and both coroutines return null.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DeyeTalkManager : MonoBehaviour
{
	public static DeyeTalkManager instance;
	private Dictionary<DeyeTalkType, string[][]> speakTalks;
	private bool deyeTalking;
	private int count;
	private Dictionary<DeyeTalkType, List<int>> hasTalks;

	private void Awake()
	{
	}

	public void DeyeTalk(DeyeTalkType talkType)
	{
	}

	private IEnumerator EndDeyeTalk(float time)
	{
		return null;
	}

	private IEnumerator StartDeyeTask(string text, float waitTime)
	{
		return null;
	}
}
