using UnityEngine;

/// <summary>
/// A chest's kind (the shop animal sleeping on it), its ad settings, its fires, and the countdown
/// that OpenBaoxiang starts: when it ends the chest opens and its pop-up shows what it holds.
/// </summary>
public partial class BaoxiangWupi
{
    public int id;

    public bool ifAd;

    public int totalAdTime;

    public bool ifFirstAd;

    public bool selfDestroy;

    public GameObject closeFire;

    public GameObject openFire;

    private float openCountDown;

    /// <summary>
    /// The ads are on while the launch root's ad manager is there.
    /// </summary>
    private bool adOn
    {
        get { return MyAdManager.Instance != null; }
    }

    private void Update()
    {
        if (this.openCountDown <= 0f)
        {
            return;
        }
        this.openCountDown -= Time.deltaTime;
        // A frame's rounding is left out, so 6 s ends on the 300th frame.
        if (this.openCountDown <= 0.001f)
        {
            this.openCountDown = 0f;
            this.OpenBaoxiangAfter();
            BaoxiangManager.instance.OpenBaoxiang(this);
        }
    }
}
