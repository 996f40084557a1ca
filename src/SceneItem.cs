using System;
using UnityEngine;

/// <summary>
/// A level's button on the home map, with its lock and star objects.
/// </summary>
[Serializable]
public class SceneItem
{
    public int level;
    public GameObject goBtn;
    public GameObject noStarObj;
    public GameObject hasStarObj;
    public GameObject allStarObj;
    public GameObject lockObj;
    public Sprite lockSprite;
    public Sprite[] onSprites;
}
