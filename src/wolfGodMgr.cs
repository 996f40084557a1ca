using UnityEngine;

/// <summary>
/// The hunt god that the emu serves: its blood, whether it is hitting an animal, and the chance
/// out of 99 that a caught fish leaves a diamond.
/// </summary>
public class wolfGodMgr : MonoBehaviour
{
    public int blood;

    public bool isHitting;

    public float diamondProbability;

    public void CancelHitTheAnimal()
    {
        this.isHitting = false;
    }

    public void SetAnimalNormal()
    {
        this.isHitting = false;
    }

    public void DamageTheHuntGod(int amount)
    {
        this.blood -= amount;
    }
}
