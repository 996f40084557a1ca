// Stand-in for the Water2D asset (RavingBots.Water2D): the water mesh's material scaler, which a
// hidden quest's water holds as a field.
using UnityEngine;

namespace RavingBots.Water2D
{
    public class Water2DMaterialScaler : MonoBehaviour
    {
    }
}
