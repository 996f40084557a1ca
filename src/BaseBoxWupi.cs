/*
 * Controls a placeable box whose look switches between boxBefore, shown while it is being placed,
 * and boxAfter, shown the rest of the time. Placement runs through ReadyToPut and then either
 * SureToPut or NotToPut. itemModal is hidden during placement, and putFinish is set when placement
 * ends. When the player touches a marble box, the marble counts are read from three inventory
 * items and displayed. GetBoxUp collects the box according to ENDcoli, updating counters and tasks
 * and removing the object. The remaining box count is saved as the first property, and on load it
 * decides whether the parent object is shown.
 */
using UnityEngine;
using System.Collections.Generic;
using Foundation.Tasks;

public partial class BaseBoxWupi : BaseWupi
{
    private void Awake()
    {
        // Awake does not call the base Awake; all setup happens in CommInit.
        this.CommInit();
    }

    private void Start()
    {
        this.boxBefore.SetActive(false);
        this.boxAfter.SetActive(true);
        this.nowShowObj = this.boxAfter;
    }

    private void Update()
    {
        base.Update();
        // Snow mode shows boxSnow, disables the collider and tells SnowController the item is in
        // snow. Otherwise the collider is enabled and the controller is told it is out. Because
        // this runs every frame, it decides boxCollider.enabled from then on.
        if (base.isBuilding && this.YoumingInSnowZone())
        {
            this.boxSnow.SetActive(true);
            this.boxCollider.enabled = false;
            SnowController.instance.BaoxianInSnow(this.itemModal, false);
        }
        else
        {
            this.boxSnow.SetActive(false);
            this.boxCollider.enabled = true;
            SnowController.instance.BaoxianInSnow(this.itemModal, true);
        }
    }

    private bool YoumingInSnowZone()
    {
        return false;
    }

    public override void ReadyToPut()
    {
        // Does not call the base ReadyToPut. It switches to the placing look, calls ShowCanPut and
        // hides itemModal until placement is confirmed or cancelled.
        this.onlyHasMarble = false;
        this.putFinish = false;
        this.boxBefore.SetActive(true);
        this.boxAfter.SetActive(false);
        this.nowShowObj = this.boxBefore;
        this.ShowCanPut();
        this.itemModal.SetActive(false);
    }

    public override void NotToPut()
    {
        this.boxBefore.SetActive(false);
        this.boxAfter.SetActive(true);
        this.nowShowObj = this.boxAfter;
        base.NotToPut();
        this.putFinish = true;
        this.itemModal.SetActive(true);
    }

    public override bool CheckIfCanPut()
    {
        // Boxes report through this check that they cannot be put down.
        return false;
    }

    public override void SureToPut()
    {
        this.boxBefore.SetActive(false);
        this.boxAfter.SetActive(true);
        this.nowShowObj = this.boxAfter;
        GameEff.instance.InGame("placementFinish", 0.7f, 0f);
        base.SureToPut();
        this.putFinish = true;
        // Only rows at or below 5 of the build grid are passed to SnowController's MapChange.
        if (this.buildGridY <= 5)
        {
            SnowController.instance.MapChange(this.buildGridX, this.buildGridY, true);
        }
        this.itemModal.SetActive(true);
    }

    private void CommInit()
    {
        this.colliders = base.gameObject.transform.GetComponentsInChildren<Collider>();
        this.allSprites = base.gameObject.GetComponentsInChildren<SpriteRenderer>();
        this.boxBefore.SetActive(false);
        this.boxAfter.SetActive(true);
        this.nowShowObj = this.boxAfter;
        this.putFinish = false;
        // A multi-box whose ENDcoli is also multi-box becomes a plain box on both fields, so
        // GetBoxUp then takes the plain-box branch.
        if (this.boxType == Wuping.DUOBAOXIANG && this.ENDcoli == Wuping.DUOBAOXIANG)
        {
            this.boxType = Wuping.BAOXIANG;
            this.ENDcoli = Wuping.BAOXIANG;
        }
        if (this.boxType == Wuping.MARBLE_BOX)
        {
            // Marble boxes start with boxCollider disabled.
            this.boxCollider.enabled = false;
        }
    }

    private void OnTriggerEnter(Collider collider)
    {
        if (collider.gameObject.tag == "PLAYER")
        {
            base.ShowBuild(true);
            if (this.boxType == Wuping.MARBLE_BOX)
            {
                // Item 89 is read as the current marble count, item 111 as the full count and item
                // 112 as the maximum. The box-open panel opens only when not in build mode.
                this.currentNum = (float)GameSysManager.instance.GetMyItem(89).currentAmount;
                this.currentFullNum = (float)GameSysManager.instance.GetMyItem(111).currentAmount;
                this.currentMaxNum = (float)GameSysManager.instance.GetMyItem(112).currentAmount;
                GameUI.instance.UpdateMarbleNum((int)this.currentNum, (int)this.currentFullNum, (int)this.currentMaxNum);
                GameUI.instance.ShowMarbleNum(true);
                if (!base.isBuilding)
                {
                    GameUI.instance.boxOpen.Show(this.boxType, base.transform);
                }
            }
        }
    }

    private void OnTriggerExit(Collider collider)
    {
        if (collider.gameObject.tag == "PLAYER")
        {
            base.ShowBuild(false);
            if (this.boxType == Wuping.MARBLE_BOX)
            {
                GameUI.instance.ShowMarbleNum(false);
                if (!base.isBuilding)
                {
                    GameUI.instance.boxOpen.Close();
                }
            }
        }
    }

    public override PlaceSave GetPlaceSave()
    {
        PlaceSave result = base.GetPlaceSave();
        result.wupiPropList = new List<double>();
        result.wupiPropList.Add((double)this.currentBoxNum);
        return result;
    }

    public void GetBoxUp()
    {
        // The ENDcoli checks are separate ifs, but a single value matches at most one of them. Any
        // other value only plays the sound.
        if (this.ENDcoli == Wuping.MARBLE_BOX)
        {
            TaskService.instance.Task("COLLECT_MARBLE_BOX", false);
            CommDataController.instance.AddAmountOfType(ItemType.Marble_Box, 1);
            // Adding one to item 89 rolls over at item 112. With item 112 at 10 and item 89 going
            // from 9 to 10, item 89 becomes 0 and item 111 gains 1.
            GameSysManager.instance.GetMyItem(89).currentAmount += 1.0;
            if (GameSysManager.instance.GetMyItem(89).currentAmount >= GameSysManager.instance.GetMyItem(112).currentAmount)
            {
                GameSysManager.instance.GetMyItem(89).currentAmount -= GameSysManager.instance.GetMyItem(112).currentAmount;
                GameSysManager.instance.GetMyItem(111).currentAmount += 1.0;
                CommDataController.instance.AddAmountOfType(ItemType.Full_Marble_Box, 1);
                GameUI.instance.speakBack.GoOn("MARBLE_UPDATE");
            }
            base.Invoke("SelfDestroy", 0.1f);
        }
        if (this.ENDcoli == Wuping.BAOXIANG)
        {
            TaskService.instance.Task("COLLECT_BAOXIANG", false);
            // Random.Range with int bounds excludes the upper bound, so this draws from 1 to 9 and
            // fires OPEN_C with a 1 in 9 chance.
            if (Random.Range(1, 10) == 5)
            {
                TaskService.instance.Task("OPEN_C", false);
            }
            CommDataController.instance.AddAmountOfType(ItemType.Box, 1);
            // A collection effect prefab is spawned at the box, and the box destroys itself 0.1 s
            // later.
            UnityEngine.Object.Instantiate<GameObject>(Resources.Load<GameObject>("ClickCollection/BAO"), base.transform.position, Quaternion.identity);
            base.Invoke("SelfDestroy", 0.1f);
        }
        if (this.ENDcoli == Wuping.HUANGJINBAOXIANG)
        {
            TaskService.instance.Task("COLLECT_GOLD_BAOXIANG", false);
            if (Random.Range(1, 10) == 5)
            {
                TaskService.instance.Task("OPEN_C", false);
            }
            CommDataController.instance.AddAmountOfType(ItemType.Gold_Box, 1);
            UnityEngine.Object.Instantiate<GameObject>(Resources.Load<GameObject>("ClickCollection/HUANGJIN"), base.transform.position, Quaternion.identity);
            base.Invoke("SelfDestroy", 0.1f);
        }
        if (this.ENDcoli == Wuping.DUOBAOXIANG)
        {
            TaskService.instance.Task("COLLECT_MANY_BAOXIANG", false);
            if (Random.Range(1, 10) == 5)
            {
                TaskService.instance.Task("OPEN_C", false);
            }
            CommDataController.instance.AddAmountOfType(ItemType.Multi_Box, 1);
            UnityEngine.Object.Instantiate<GameObject>(Resources.Load<GameObject>("ClickCollection/MANYBAO"), base.transform.position, Quaternion.identity);
            base.Invoke("SelfDestroy", 0.1f);
        }
        GameEff.instance.InGame("reboxin", 0.4f, 0f);
    }

    public override void RebuildSaveData(PlaceSave data)
    {
        base.RebuildSaveData(data);
        // With an empty list, currentBoxNum keeps its current value. A count of 0 hides the parent
        // object and any other count shows it; without a parent, nothing changes.
        if (data.wupiPropList.Count > 0)
        {
            this.currentBoxNum = (int)data.wupiPropList[0];
        }
        if (this.currentBoxNum == 0)
        {
            if (base.gameObject.transform.parent != null)
            {
                base.gameObject.transform.parent.gameObject.SetActive(false);
            }
        }
        else if (base.gameObject.transform.parent != null)
        {
            base.gameObject.transform.parent.gameObject.SetActive(true);
        }
    }

    public override float GetBuildDistance()
    {
        // Every box uses a fixed build distance of 3 units.
        return 3f;
    }

    public Wuping boxType;

    protected Collider[] colliders;

    public SpriteRenderer[] allSprites;

    [SerializeField]
    public GameObject boxBefore;

    [SerializeField]
    public GameObject boxAfter;

    [SerializeField]
    public GameObject boxSnow;

    [SerializeField]
    public BoxInput boxInput;

    /// <summary>
    /// False while placement is in progress; true once it is confirmed or cancelled.
    /// </summary>
    private bool putFinish;

    private float currentNum = 1f;

    private float currentFullNum;

    private float currentMaxNum = 99f;

    private float countTime;

    public Collider boxCollider;
}
