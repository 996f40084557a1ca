using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A text coloured by a detail: "#RRGGBB" gives its colour.
/// </summary>
public class HasColorDifferent : MonoBehaviour
{
    public void WriteSceneDetail(string detail)
    {
        if (detail.Length == 7 && detail[0] == '#')
        {
            GetComponent<Text>().color = new Color32(Convert.ToByte(detail.Substring(1, 2), 16), Convert.ToByte(detail.Substring(3, 2), 16), Convert.ToByte(detail.Substring(5, 2), 16), 255);
        }
    }

    public void Add_FirstImportantStep(string step, Color32 color)
    {
    }
}
