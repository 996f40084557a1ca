/*
 * Unity component with an inspector toggle and a private distance field, and no behaviour.
 */
using UnityEngine;

public class ExportData : MonoBehaviour
{
    private float birdMaxDistance;
    public bool exportBirdPoints;
}
