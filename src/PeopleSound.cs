using UnityEngine;

public class PeopleSound : MonoBehaviour
{
}
