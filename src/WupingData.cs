/*
 * A serializable row of one item's data; WupingManager fills wuping to z and fenLei from the first
 * twelve table columns, and gives an item with no row a blank one whose icon is its name.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One item's row of Resources/Data/Wuping.txt.
/// </summary>
[Serializable]
public class WupingData
{
    public Wuping wuping;
    public int id;
    public string types;
    public string icon;
    public int mint;
    public int shopLevel;
    public bool canDisplay;
    public bool isNew;
    public int week;
    public float x;
    public float y;
    public float z;
    public int[] ids = new int[0];
    public object lArguments;
    public Dictionary<int, Wuping> huobaBukkVoters = new Dictionary<int, Wuping>();
    /// <summary>
    /// Position of types in WupingManager's class list, 1 to 4, or 0 when types matches none.
    /// </summary>
    public int fenLei;
    public int[] usedCount = new int[2];
    public string letterThing = "";
    public string mTag = "";
    public bool dontRecycle;
    public Wuping gangci;
    public int status;
    public int type;
    public GameObject itemObject;
    public GameObject lastStayPlace;

    public string name => wuping.ToString();

    public Transform transform => itemObject.transform;
}
