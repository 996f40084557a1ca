using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The level's guide: it records each action the HUD reports to it (the action and its outcome or
/// value), in order, and keeps the guide steps that are open.
/// </summary>
public partial class GuideManager : MonoBehaviour
{
    public static GuideManager instance;

    public List<KeyValuePair<int, int>> actions = new List<KeyValuePair<int, int>>();

    public List<string> activePassTypes = new List<string>();

    private void Awake()
    {
        instance = this;
    }

    public void ShowActionForAward(int action, int value)
    {
        this.actions.Add(new KeyValuePair<int, int>(action, value));
        Debug.Log("guide action " + action + ": " + value);
    }

    public bool IsActivePassType(string passType)
    {
        return this.activePassTypes.Contains(passType);
    }
}
