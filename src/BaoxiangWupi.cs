/*
 * Drives a placed chest that has an unopened look in notOpenObj and an opened look in openObj.
 * When the player touches it, the build UI is shown or hidden. While the chest is still unopened
 * and the panel can be read, one fixed child of the build panel is shown or hidden as well.
 * OpenBaoxiang starts an open that needs adOn, setting openCountDown and switching the panel
 * buttons, and OpenBaoxiangAfter then performs the visual swap from unopened to opened. BeShow
 * prepares the unopened object when the chest appears: it wakes an animation component chosen by
 * id, and for ad chests it either enables selection or removes the chest.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public partial class BaoxiangWupi : BaseWupi
{
    private void OnTriggerEnter(Collider collider)
    {
        // Only the player's collider counts. ShowBuild runs before the panel check, so the build
        // UI reacts even when the panel cannot be read.
        if (collider.gameObject.tag == "PLAYER")
        {
            base.ShowBuild(true);
            if (!CtrlManager.instance.isCanReadPanel())
            {
                return;
            }
            if (this.notOpenObj.activeSelf)
            {
                // Child 1 of child 0 of the panel content is shown only while the chest is
                // unopened. OnTriggerExit hides the same child under the same conditions.
                GameUI.instance.buildMain.panelContent.transform.GetChild(0).GetChild(1).gameObject.SetActive(true);
            }
        }
    }

    private void OnTriggerExit(Collider collider)
    {
        if (collider.gameObject.tag == "PLAYER")
        {
            base.ShowBuild(false);
            if (!CtrlManager.instance.isCanReadPanel())
            {
                return;
            }
            if (this.notOpenObj.activeSelf)
            {
                GameUI.instance.buildMain.panelContent.transform.GetChild(0).GetChild(1).gameObject.SetActive(false);
            }
        }
    }

    public void OpenBaoxiang()
    {
        if (this.notOpenObj.activeSelf)
        {
            if (this.adOn)
            {
                // Six seconds go on openCountDown and the panel buttons switch with mode 2. If the
                // SelectBaoxiang mask is showing, its pending choice is cancelled, and then the
                // panel child is hidden.
                this.openCountDown = 6f;
                GameUI.instance.buildMain.ButtonController(true, 2);
                GameEff.instance.InGame("ui_read_page_final", 0.5f, 0f);
                SelectBaoxiang selectBaoxiang = this.notOpenObj.GetComponentInChildren<SelectBaoxiang>();
                if (selectBaoxiang.mask.gameObject.activeSelf)
                {
                    selectBaoxiang.InvokeCancel();
                }
                GameUI.instance.buildMain.panelContent.transform.GetChild(0).GetChild(1).gameObject.SetActive(false);
            }
            else
            {
                // Without adOn the open is refused with a deny sound and the NO_NET_BUY_WUPIN
                // spoken message; an already opened chest only gets the deny sound.
                GameEff.instance.InGame("can_not_build", 0.4f, 0f);
                GameUI.instance.ShowSpeakSelfFor("NO_NET_BUY_WUPIN", 1f);
            }
        }
        else
        {
            GameEff.instance.InGame("can_not_build", 0.4f, 0f);
        }
    }

    public void OpenBaoxiangAfter()
    {
        if (this.notOpenObj.activeSelf)
        {
            // The activeSelf guard makes a second call after opening do nothing. A self-destroying
            // chest removes itself 0.1 s later, while any other chest switches its fire objects
            // from closed to open.
            this.notOpenObj.SetActive(false);
            this.openObj.SetActive(true);
            if (this.selfDestroy)
            {
                base.Invoke("SelfDestroy", 0.1f);
            }
            else
            {
                this.closeFire.SetActive(false);
                this.openFire.SetActive(true);
            }
            GameEff.instance.InGame("open_baoxiang", 0.4f, 0f);
        }
    }

    public override void BeShow(Vector3 pos, float scal, string tag, int status, bool isFirstBuild)
    {
        base.BeShow(pos, scal, tag, status, isFirstBuild);
        // Each listed id enables one specific component on notOpenObj and starts its sleep
        // animation, and ids not in the list get none. The checks are separate ifs, but a given id
        // matches at most one of them.
        if (this.id == 105)
        {
            this.notOpenObj.GetComponent<ShopAnimal>().enabled = true;
            this.notOpenObj.GetComponent<ShopAnimal>().StartSleepAnim();
        }
        if (this.id == 117)
        {
            this.notOpenObj.GetComponent<ShopDog>().enabled = true;
            this.notOpenObj.GetComponent<ShopDog>().StartSleepAnim();
        }
        if (this.id == 144)
        {
            this.notOpenObj.GetComponent<ShopCow>().enabled = true;
            this.notOpenObj.GetComponent<ShopCow>().StartSleepAnim();
        }
        if (this.id == 146)
        {
            this.notOpenObj.GetComponent<ShopPig>().enabled = true;
            this.notOpenObj.GetComponent<ShopPig>().StartSleepAnim();
        }
        if (this.id == 224)
        {
            this.notOpenObj.GetComponent<ShopLong>().enabled = true;
            this.notOpenObj.GetComponent<ShopLong>().StartSleepAnim();
        }
        if (this.id == 225)
        {
            this.notOpenObj.GetComponent<ShopA>().enabled = true;
            this.notOpenObj.GetComponent<ShopA>().StartSleepAnim();
        }
        if (this.id == 270)
        {
            this.notOpenObj.GetComponent<ShopST>().enabled = true;
            this.notOpenObj.GetComponent<ShopST>().StartSleepAnim();
        }
        if (this.id == 269)
        {
            this.notOpenObj.GetComponent<ShopTang>().enabled = true;
            this.notOpenObj.GetComponent<ShopTang>().StartSleepAnim();
        }
        if (this.id == 136)
        {
            this.notOpenObj.GetComponent<ShopGE>().enabled = true;
            this.notOpenObj.GetComponent<ShopGE>().StartSleepAnim();
        }
        if (this.id == 98)
        {
            this.notOpenObj.GetComponent<ShopTK>().enabled = true;
            this.notOpenObj.GetComponent<ShopTK>().StartSleepAnim();
        }
        if (this.id == 257)
        {
            this.notOpenObj.GetComponent<ShopHu>().enabled = true;
            this.notOpenObj.GetComponent<ShopHu>().StartSleepAnim();
        }
        if (this.ifAd)
        {
            // Once adSpawnTime exceeds totalAdTime the ad chest is removed. The gift is first
            // moved under this object's parent so that destroying this object does not take it
            // along. Then the border's parent and this object are destroyed. Otherwise the
            // selection timer restarts from zero and the selection, Selectable and hover-sound
            // components are enabled.
            if (GameSysManager.instance.adSpawnTime > (long)this.totalAdTime)
            {
                this.ifFirstAd = true;
                this.notOpenObj.GetComponent<SelectBaoxiang>().gift.transform.parent = base.transform.parent;
                Object.Destroy(this.notOpenObj.GetComponent<SelectBaoxiang>().borderObj.transform.parent.gameObject);
                Object.Destroy(base.gameObject);
            }
            else
            {
                this.notOpenObj.GetComponent<SelectBaoxiang>().countTime = 0f;
                this.notOpenObj.GetComponent<SelectBaoxiang>().enabled = true;
                this.notOpenObj.GetComponent<Selectable>().enabled = true;
                this.notOpenObj.GetComponent<ButtonHoverVoice>().enabled = true;
            }
        }
        if (this.selfDestroy)
        {
            // Self-destroying chests show the closed fire. OpenBaoxiangAfter destroys them instead
            // of switching the fires.
            this.closeFire.SetActive(true);
            this.openFire.SetActive(false);
        }
    }

    [SerializeField]
    public GameObject notOpenObj;

    [SerializeField]
    public GameObject openObj;
}
