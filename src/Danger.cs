using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The level's danger: the animal that hunts the others (a hunter's body, head or hand is its
/// trap), the animals that came into its trap by name, and its state in water.
/// </summary>
public class Danger : MonoBehaviour
{
    public static Danger instance;

    /// <summary>
    /// The animals that the danger can catch, by name; isTriggerEnter while one is in its trap.
    /// </summary>
    public Dictionary<string, AnimalClip> animalClips = new Dictionary<string, AnimalClip>();

    /// <summary>
    /// The animal that hunts, told where its prey came into its trap.
    /// </summary>
    public BaseAI dangerAI;

    public bool inWater;

    private void Awake()
    {
        instance = this;
    }

    public void AnimalInDangerTrap(bool enter, string name, Vector3 pos, int eatType)
    {
        if (enter && this.dangerAI != null)
        {
            this.dangerAI.eatType = eatType;
            this.dangerAI.AnimalEnterTheDangerTrap(pos);
        }
    }

    /// <summary>
    /// Only the hit's look, which is art.
    /// </summary>
    public void HitAnimal(Vector3 hitPoint, float x)
    {
    }

    public void EnterWater()
    {
        this.inWater = true;
    }

    public void OutWater()
    {
        this.inWater = false;
    }

    public class AnimalClip
    {
        public bool isTriggerEnter;
    }
}
