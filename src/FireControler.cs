using UnityEngine;

/// <summary>
/// A fire that may explode while something is inside its circle.
/// </summary>
public class FireControler : MonoBehaviour
{
    public bool baozha;

    public void StartBaozha()
    {
        this.baozha = true;
    }

    public void StopBaozha()
    {
        this.baozha = false;
    }
}
