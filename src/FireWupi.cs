using UnityEngine;

public class FireWupi : MonoBehaviour
{
}
