using UnityEngine;

/// <summary>
/// The money that the hunt's catches left, counted.
/// </summary>
public class presentMgr : MonoBehaviour
{
    public int moneyNum;

    public void ProduceWupingMoney(Vector3 pos, int kind)
    {
        this.moneyNum++;
    }
}
