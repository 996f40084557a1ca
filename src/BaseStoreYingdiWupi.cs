using UnityEngine;

/// <summary>
/// A storage box of the camp; the player by it stands where things may be stored (pindex 1).
/// </summary>
public class BaseStoreYingdiWupi : BaseYingdiWupi
{
    private void OnTriggerEnter(Collider collider)
    {
        if (collider.CompareTag("PLAYER"))
        {
            GameManager.instance.pindex = 1;
        }
    }

    private void OnTriggerExit(Collider collider)
    {
        if (collider.CompareTag("PLAYER"))
        {
            GameManager.instance.pindex = 0;
        }
    }
}
