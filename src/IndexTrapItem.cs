using UnityEngine;

namespace Enums
{
    /// <summary>
    /// A row of the trap handbook.
    /// </summary>
    public class IndexTrapItem : MonoBehaviour
    {
    }
}
