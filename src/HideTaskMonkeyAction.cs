using UnityEngine;

public class HideTaskMonkeyAction : MonoBehaviour
{
}
