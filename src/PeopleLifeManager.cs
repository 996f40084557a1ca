using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The people of the level and their deaths: how many died, and the danger that killed each (a
/// child of the dangers' parent, whose place among them is the case of ExitManager's texts).
/// </summary>
public class PeopleLifeManager : MonoBehaviour
{
    public static PeopleLifeManager instance;

    public int dieCount;

    public List<GameObject> deadType = new List<GameObject>();

    public bool saveAndSeeIfDead;

    private void Awake()
    {
        instance = this;
    }
}
