/*
 * Settings panel that writes each player choice (language, two auto-save switches, sound and frame
 * rate) to StorageManager, saves it, applies it where it has a live effect, and then redraws its
 * toggle visuals from the stored value. Awake registers the instance and runs every Check* method,
 * so the panel shows the saved settings before any input. Each Chose* handler follows the same
 * order: set the field, save it, apply it, redraw. Opening and closing slide the panel on and off
 * screen rather than deactivating it, and both also change the scene camera's stars object and
 * background colour.
 */
using Admin;
using Events.Data;
using UnityEngine;
using UnityEngine.UI;

public class IndexSettingsManager : BaseIndex
{
    /// <summary>
    /// Set in Awake to the last instance that woke, and never cleared.
    /// </summary>
    public static IndexSettingsManager instance;
    public GameObject settingContent;
    public GameObject langCnObj;
    public GameObject langCnFantiObj;
    public GameObject langEnObj;
    public GameObject autoSaveFinishTaskRightObj;
    public GameObject autoSaveOverNightRightObj;
    public Image autoSaveBackFinishTaskImage;
    public Image autoSaveBackOverNightImage;
    public Text autoSaveBackFinishTaskText;
    public Text autoSaveBackOverNightText;
    public LangTextCls[] langTexts;
    /// <summary>
    /// Decides which other panel gets its language text refreshed after a language change, and
    /// whether UI audio is re-checked after a sound change.
    /// </summary>
    public bool isInHome;

    public GameObject soundOnObj;
    public GameObject soundOffObj;

    public GameObject fpsObj30;
    public GameObject fpsObj45;
    public GameObject fpsObj60;
    public GameObject yinsiBox;


    void Awake()
    {
        instance = this;

        // Each Check* call only reads StorageManager and redraws toggles, so the stored values
        // must already be loaded when this panel wakes.
        CheckLangeStatus();
        CheckAutoSaveFinishTaskStatus();
        CheckAutoSaveOverNightStatus();
        CheckSoundSettingStatus();
        CheckFpsSettingStatus();
    }

    public override void OpenIndex()
    {
        // Runs when the panel is not marked open or its CanvasGroup is fully transparent, so it
        // can run again while openStatus is already true.
        if (openStatus == false || GetComponent<CanvasGroup>().alpha == 0.0F)
        {
            UIMgr.instance.tikuItemDetailPanel.HideParent();

            // Flips shoujihaomaluruCanvas on every open: it is hidden if it was showing and shown
            // if it was hidden.
            if (UIMgr.instance.shoujihaomaluruCanvas.activeInHierarchy)
            {
                UIMgr.instance.shoujihaomaluruCanvas.SetActive(false);
            }
            else
            {
                UIMgr.instance.shoujihaomaluruCanvas.SetActive(true);
            }

            AudioManager.instance.AudioPlayFromPath("guanqic");

            RectTransform rectTran = GetComponent<RectTransform>();
            // The local origin puts the panel in view; CloseIndex moves it to x = -2500 instead of
            // disabling it, so the object stays active.
            rectTran.localPosition = new Vector3(0.0F, 0.0F, 0.0F);

            // Both lines read openStatus before it is updated at the end of the block. On a first
            // open it is false, so the stars are hidden and the background alpha is 1. The 0.95
            // alpha applies only when reopening while openStatus is still true.
            SceneCamera.instance.transform.Find("stars").gameObject.SetActive(openStatus);
            SceneCamera.instance.GetComponent<Camera>().backgroundColor = (openStatus ? new Color(51.0F / 255.0F, 51.0F / 255.0F, 51.0F / 255.0F, 0.95F) : new Color(51.0F / 255.0F, 51.0F / 255.0F, 51.0F / 255.0F, 1.0F));

            openStatus = true;
        }
    }

    public override void CloseIndex()
    {
        // Mirrors OpenIndex: runs if the panel is marked open or its CanvasGroup alpha is exactly
        // 1.
        if (openStatus == true || GetComponent<CanvasGroup>().alpha == 1.0F)
        {
            RectTransform rectTran = GetComponent<RectTransform>();
            rectTran.localPosition = new Vector3(-2500.0F, 0.0F, 0.0F);

            AudioManager.instance.AudioPlayFromPath("guanqic");

            // On a normal close openStatus is still true here, so the stars are shown and the
            // background alpha is 0.95.
            SceneCamera.instance.transform.Find("stars").gameObject.SetActive(openStatus);
            SceneCamera.instance.GetComponent<Camera>().backgroundColor = (openStatus ? new Color(51.0F / 255.0F, 51.0F / 255.0F, 51.0F / 255.0F, 0.95F) : new Color(51.0F / 255.0F, 51.0F / 255.0F, 51.0F / 255.0F, 1.0F));

            openStatus = false;
        }
    }

    public void ChoseLanguage(int num)
    {
        // The index is stored and saved first, then LangData is switched, so every text redrawn
        // below reads strings in the new language.
        StorageManager.langNum = num;
        StorageManager.SaveLangNum();

        LangData.instance.ChangeLangNum(num);
        ResetLangContext();

        // Only one of the two other panels is refreshed, chosen by isInHome.
        if (isInHome == true)
        {
            IndexLoginOld.instance.ResetLangContext();
        }
        else
        {
            IndexManager.instance.ResetLangContext();
        }

        CheckLangeStatus();
    }

    public void ChoseAutoFinishTask()
    {
        // Toggles rather than sets, so each call flips the stored switch and saves it before the
        // visuals are redrawn.
        StorageManager.canAutoTaskFinish = !StorageManager.canAutoTaskFinish;
        StorageManager.SaveCanAutoTaskFinish();

        CheckAutoSaveFinishTaskStatus();
    }

    public void ChoseAutoOverNight()
    {
        StorageManager.canAutoTaskOverNight = !StorageManager.canAutoTaskOverNight;
        StorageManager.SaveCanAutoTaskOverNight();

        CheckAutoSaveOverNightStatus();
    }

    public void ChoseSoundSetting(int value)
    {
        StorageManager.soundValue = value;
        StorageManager.SaveSoundValue();

        // Player volume is re-checked on every change; UI audio is re-checked only when isInHome
        // is set.
        AudioManager.instance.CheckPlayerValue();

        if (isInHome == true)
        {
            AudioManager.instance.CheckUiAudio();
        }

        CheckSoundSettingStatus();
    }

    private void CheckLangeStatus()
    {
        // langNum 0, 1 and 2 each select one of the three language objects: its rightimage is
        // shown, the other two are hidden, and its Tichu image is set to white. Any other value
        // leaves the visuals untouched.
        if (StorageManager.langNum == 0)
        {
            langCnObj.transform.Find("Tichu").GetComponent<Image>().color = Color.white;

            langCnObj.transform.Find("Tichu/rightimage").gameObject.SetActive(true);
            langCnFantiObj.transform.Find("Tichu/rightimage").gameObject.SetActive(false);
            langEnObj.transform.Find("Tichu/rightimage").gameObject.SetActive(false);
        }
        else if (StorageManager.langNum == 1)
        {
            langCnFantiObj.transform.Find("Tichu").GetComponent<Image>().color = Color.white;

            langCnFantiObj.transform.Find("Tichu/rightimage").gameObject.SetActive(true);
            langCnObj.transform.Find("Tichu/rightimage").gameObject.SetActive(false);
            langEnObj.transform.Find("Tichu/rightimage").gameObject.SetActive(false);
        }
        else if (StorageManager.langNum == 2)
        {
            langEnObj.transform.Find("Tichu").GetComponent<Image>().color = Color.white;

            langEnObj.transform.Find("Tichu/rightimage").gameObject.SetActive(true);
            langCnObj.transform.Find("Tichu/rightimage").gameObject.SetActive(false);
            langCnFantiObj.transform.Find("Tichu/rightimage").gameObject.SetActive(false);
        }
    }

    private void CheckAutoSaveFinishTaskStatus()
    {
        // The tick object follows the flag. The background and the text each take the first colour
        // when the flag is true and the second when it is false.
        autoSaveFinishTaskRightObj.SetActive(StorageManager.canAutoTaskFinish);
        autoSaveBackFinishTaskImage.color = (StorageManager.canAutoTaskFinish == true ? new Color(29.0F / 255.0F, 161.0F / 255.0F, 69.0F / 255.0F, 1.0F) : new Color(38.0F / 255.0F, 40.0F / 255.0F, 42.0F / 255.0F, 1.0F));
        autoSaveBackFinishTaskText.color = (StorageManager.canAutoTaskFinish == true ? new Color(19.0F / 255.0F, 92.0F / 255.0F, 44.0F / 255.0F, 0.55F) : new Color(31.0F / 255.0F, 33.0F / 255.0F, 34.0F / 255.0F, 0.35F));
    }

    private void CheckSoundSettingStatus()
    {
        // soundValue 0 shows the on marker and 1 shows the off marker; any other value hides both.
        soundOnObj.SetActive(StorageManager.soundValue == 0 ? true : false);
        soundOffObj.SetActive(StorageManager.soundValue == 1 ? true : false);
    }

    public void ChoseFpsSetting(int value)
    {
        StorageManager.fpsValue = value;
        StorageManager.SaveFpsValue();

        // The frame rate is applied only when a PauseCanvasManager instance exists. Otherwise the
        // value is still stored and shown, but Application.targetFrameRate is left as it was.
        if (PauseCanvasManager.instance)
        {
            // fpsValue 0, 1 and 2 map to 30, 45 and 60 frames per second; any other value is saved
            // but changes no rate.
            if (StorageManager.fpsValue == 0)
            {
                Application.targetFrameRate = 30;
            }
            else if (StorageManager.fpsValue == 1)
            {
                Application.targetFrameRate = 45;
            }
            else if (StorageManager.fpsValue == 2) 
            {
                Application.targetFrameRate = 60;
            }
        }

        CheckFpsSettingStatus();
    }

    private void CheckFpsSettingStatus()
    {
        // Same mapping as ChoseFpsSetting: exactly one marker is shown for 0, 1 or 2, and none for
        // any other value.
        fpsObj30.SetActive(StorageManager.fpsValue == 0 ? true : false);
        fpsObj45.SetActive(StorageManager.fpsValue == 1 ? true : false);
        fpsObj60.SetActive(StorageManager.fpsValue == 2 ? true : false);
    }

    private void CheckAutoSaveOverNightStatus()
    {
        // Same colour scheme as CheckAutoSaveFinishTaskStatus, driven by the overnight flag.
        autoSaveOverNightRightObj.SetActive(StorageManager.canAutoTaskOverNight);
        autoSaveBackOverNightImage.color = (StorageManager.canAutoTaskOverNight == true ? new Color(29.0F / 255.0F, 161.0F / 255.0F, 69.0F / 255.0F, 1.0F) : new Color(38.0F / 255.0F, 40.0F / 255.0F, 42.0F / 255.0F, 1.0F));
        autoSaveBackOverNightText.color = (StorageManager.canAutoTaskOverNight == true ? new Color(19.0F / 255.0F, 92.0F / 255.0F, 44.0F / 255.0F, 0.55F) : new Color(31.0F / 255.0F, 33.0F / 255.0F, 34.0F / 255.0F, 0.35F));
    }

    public override void ResetLangContext()
    {
        // Each LangTextCls carries a string id in index; the Text on the same GameObject is filled
        // with that id's string in the current language.
        foreach (LangTextCls langText in langTexts)
        {
            langText.gameObject.GetComponent<Text>().text = LangData.instance.GetStringById(langText.index);
        }
    }

    public void OpenYonghuxieyi()
    {
        Application.OpenURL("https://legal.example/");
    }

    public void OpenYinsiZhengce() 
    {
        Application.OpenURL("https://legal.example/");        
    }
}
