using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The game's tab-separated tables under Resources/: a header line, then a row a line.
/// </summary>
public static class DataTable
{
    /// <summary>
    /// The cells of each row after the header line; empty lines are left out.
    /// </summary>
    public static List<string[]> Rows(string path)
    {
        return Resources.Load<TextAsset>(path).text.Split('\n').Skip(1).Select(l => l.TrimEnd('\r')).Where(l => l.Length > 0).Select(l => l.Split('\t')).ToList();
    }
}
