/*
 * Reads a whole text file and returns its lines, or null when the file is missing.
 */
using System;
using System.IO;
using System.Text;
using UnityEngine;

public class GameDataFileUtil : MonoBehaviour
{
	public static string[] ReadPlaceDataFile(string src)
	{
		string[] result;
		if (!File.Exists(src))
		{
			result = null;
		}
		else
		{
			FileStream fileStream = File.Open(src, FileMode.Open);
			byte[] bytes = new byte[fileStream.Length];
			fileStream.Read(bytes, 0, bytes.Length);
			fileStream.Close();
			// Splitting only on '\n' leaves any '\r' at the end of each line, and a trailing
			// newline adds an empty last element.
			string text = Encoding.Default.GetString(bytes);
			result = text.Split(new char[]
			{
				'\n'
			});
		}
		return result;
	}
}
