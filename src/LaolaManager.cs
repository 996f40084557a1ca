/*
 * A MonoBehaviour that only holds fields: a static instance, two player components with their
 * NpcBloodBox instances, a sprite, hide positions, two flags and a talk entity.
 */
using System.Collections.Generic;
using UnityEngine;

public class LaolaManager : MonoBehaviour
{
    public static LaolaManager instance;
    public LaolaPlayer laolaPlayer;
    public RanPlayer ranPlayer;
    private bool familyTogether;
    public Sprite ranSprite;
    public NpcBloodBox laolaBloodBox;
    public NpcBloodBox ranBloodBox;
    public List<Vector3> hidePoints;
    public bool loseRan;
    public LaolaTalkEnity laolaTalkEnity;
}
