/*
 * An empty MonoBehaviour that holds no data and no behaviour of its own.
 */
using UnityEngine;

public class HideTaskOdinLevel2Bingzhui : MonoBehaviour
{
}
