/*
 * Percent-encodes strings and runs a GET as a coroutine that passes the body, or an empty string
 * on failure, to a callback.
 */
using System;
using System.Collections;
using System.Text;
using UnityEngine;
using UnityEngine.Networking;

public class HttpUtil
{
	/// <summary>
	/// Works one UTF-8 byte at a time: a byte whose char alone is a well-formed relative URI is
	/// kept, and any other byte becomes "%XX", so a space becomes "%20".
	/// </summary>
	public static string UrlEncode(string str)
	{
		StringBuilder stringBuilder = new StringBuilder();
		foreach (byte b in Encoding.UTF8.GetBytes(str))
		{
			char c = (char)b;
			if (Uri.IsWellFormedUriString(c.ToString(), UriKind.Relative))
			{
				stringBuilder.Append(c);
			}
			else
			{
				stringBuilder.Append("%" + ((int)b).ToString("X2"));
			}
		}
		return stringBuilder.ToString();
	}

	/// <summary>
	/// Must run through StartCoroutine. It waits up to 20 seconds, and exceptions thrown by action
	/// are logged rather than rethrown.
	/// </summary>
	public static IEnumerator HttpGet(string url, Action<string> action)
	{
		UnityWebRequest www = UnityWebRequest.Get(url);
		www.timeout = 20;
		yield return www.SendWebRequest();
		if (www.isNetworkError || www.isHttpError)
		{
			if (action != null)
			{
				action(string.Empty);
			}
			Debug.Log(www.error);
		}
		else if (action != null)
		{
			Debug.Log("=====dev=====返回：" + url);
			try
			{
				if (www.error == null)
				{
					action(www.downloadHandler.text);
				}
				else
				{
					action(string.Empty);
				}
			}
			catch (Exception ex)
			{
				Debug.LogWarning("Exception: " + ex.ToString());
			}
		}
		yield break;
	}
}
