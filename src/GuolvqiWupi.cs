/*
 * Marks a GameObject with an empty component that adds no behaviour.
 */
using UnityEngine;

public class GuolvqiWupi : MonoBehaviour
{
}
