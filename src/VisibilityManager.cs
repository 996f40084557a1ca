using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// What the player can see in the shop: each big package by id, unlocked or not.
/// </summary>
public class VisibilityManager : MonoBehaviour
{
    public class BigPackage
    {
        public int unlock;
    }

    public static VisibilityManager instance;

    public Dictionary<int, BigPackage> bigPackageDict = new Dictionary<int, BigPackage>();

    private void Awake()
    {
        instance = this;
    }
}
