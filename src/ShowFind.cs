using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A row of the found-things tip: the thing's name.
/// </summary>
public class ShowFind : MonoBehaviour
{
    public Text texts;
}
