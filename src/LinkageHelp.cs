using UnityEngine;

/// <summary>
/// Tracking of the player's steps: each record is written to the log, as GA's are.
/// </summary>
public static class LinkageHelp
{
	public static void linkTrack(int id, int value)
	{
		Debug.Log("linkTrack " + id + ": " + value);
	}
}
