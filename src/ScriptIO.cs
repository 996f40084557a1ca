using System.IO;
using UnityEngine;

/// <summary>
/// The story's scripts: text files under Resources/, read by their name.
/// </summary>
public static class ScriptIO
{
    public static string ReadScript(string name)
    {
        string path = Path.Combine(Path.GetDirectoryName(name), Path.GetFileNameWithoutExtension(name));
        return Resources.Load<TextAsset>(path).text;
    }
}
