using UnityEngine;

/// <summary>
/// The level's screen below the opening curtain: the game is on once the curtain has ended.
/// </summary>
public class UIManagerDown2 : MonoBehaviour
{
    public static UIManagerDown2 instance;

    public bool changeAllEnd;

    private void Awake()
    {
        instance = this;
    }

    public void SetChangeAllEnd()
    {
        changeAllEnd = true;
    }
}
