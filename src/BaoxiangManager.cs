using UnityEngine;

/// <summary>
/// Chest pop-up. It starts hidden, and instance points to the most recent one.
/// </summary>
public class BaoxiangManager : MonoBehaviour
{
    private void Start()
    {
       
    }

    private void SuccessWatchLookAd()
    {

    }

    public void CallBackBaoxiang()
    {

    }

    private void Update()
    {
        
    }

    private void Awake()
    {
        // instance is set before the object is hidden, so other code can reach the manager even
        // while it is inactive.
        instance = this;
        this.gameObject.SetActive(false);
    }

    public void OpenBaoxiang(BaoxiangWupi baoxiangWupi)
    {
        
    }

    private void SuccessOpenBaoxiang()
    {
        
    }

    private void OpenBaoxiangAfterAd()
    {
      
    }

    public void GetOneWuping()
    {
    }

    public void CloseBaoxiang()
    {
       
    }

    public static BaoxiangManager instance;

    public GameObject totalObj;

    public HandWupingItem[] items;

    private int totalNum;

    private int totalMaxNum;

    private BaoxiangWupi lastBaoxiang;

    /// <summary>
    /// Starts as true, meaning no ad is pending when the chest first opens.
    /// </summary>
    private bool endLookAd = true;

    private BaoxiangManager.BaoxiangDelegate BaoxiangEvent;

    private delegate void BaoxiangDelegate();
}
