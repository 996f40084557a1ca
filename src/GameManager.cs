using UnityEngine;

/// <summary>
/// The level's manager (the world issue gives it the rest): whether a new boss has been entered.
/// </summary>
public class GameManager : MonoBehaviour
{
    public static GameManager instance;

    public bool enterNewBoss;

    private void Awake()
    {
        instance = this;
    }
}
