using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static partial class LevelScene
{
    /// <summary>
    /// The things the player opens, builds, stores, plants, traps and meets, in a row north of
    /// door1's start (4 apart), a trap north or south of the start on the line z = y, with the
    /// managers and the HUD they reach, and the tags of the player's colliders. Each thing has a
    /// trigger round it and its parts as children named after its fields; a button is named after
    /// its handler where no field names it.
    /// </summary>
    private static void BuildItems(GameObject managers, GameObject door1, Transform canvas)
    {
        Singleton<GameIn>.instance = new GameIn();
        Singleton<GameSceneData>.instance = new GameSceneData();
        Singleton<SeaManager>.instance = new SeaManager();
        managers.AddComponent<PlantsManager>();
        managers.AddComponent<baseMapCtrl>();
        managers.AddComponent<SaveLoadManager>();
        Make("CaijiedWupi");
        door1.AddComponent<Rigidbody>();
        foreach (string tag in new[] { "PLAYER", "people", "People" })
        {
            BoxCollider body = Child(tag + "Collider", door1.transform, true).AddComponent<BoxCollider>();
            body.isTrigger = true;
            body.tag = tag;
        }
        BuildItemsHud(canvas);

        Vector3 start = door1.transform.position;
        // A trap's depth order sets its z to its y each frame, so it stands on that line.
        Trap(Wuping.Getter1, new Vector3(start.x, start.y, start.y));
        Chest(start + North(3f));
        Box(start + North(7f));
        Soil(start + North(11f));
        Barrier(start + North(15f));
        Fence(start + North(19f));
        Signpost(start + North(23f));
        Storage(start + North(27f));
        Gourd(start + North(31f));
        Stand(start + North(35f));
        Water(start + North(41f));
        Fire(managers.AddComponent<FireManager>(), start + North(47f));
    }

    private static Vector3 North(float z)
    {
        return new Vector3(0f, 0f, z);
    }

    /// <summary>
    /// A thing of the world at pos, with a sprite and a trigger 2 wide round it; hidden while its
    /// parts are made, so it wakes with them.
    /// </summary>
    private static T Thing<T>(string name, Vector3 pos) where T : Component
    {
        GameObject go = new GameObject(name);
        go.SetActive(false);
        go.transform.position = pos;
        go.AddComponent<SpriteRenderer>();
        BoxCollider zone = go.AddComponent<BoxCollider>();
        zone.isTrigger = true;
        zone.size = new Vector3(2f, 2f, 2f);
        return go.AddComponent<T>();
    }

    /// <summary>A child sprite.</summary>
    private static SpriteRenderer Art(string name, Transform parent, bool active)
    {
        return Child(name, parent, active).AddComponent<SpriteRenderer>();
    }

    private static void Chest(Vector3 pos)
    {
        BaoxiangWupi chest = Thing<BaoxiangWupi>("baoxiang", pos);
        chest.notOpenObj = Art("notOpenObj", chest.transform, true).gameObject;
        SelectBaoxiang select = Placeholder.Fill(chest.notOpenObj.AddComponent<SelectBaoxiang>());
        select.mask.SetActive(false);
        chest.openObj = Art("openObj", chest.transform, false).gameObject;
        chest.closeFire = Child("closeFire", chest.transform, true);
        chest.openFire = Child("openFire", chest.transform, false);
        chest.buttons = Child("buttons", chest.transform, false);
        Button("OpenBaoxiang", chest.buttons.transform, chest.OpenBaoxiang, true);
        chest.BeShow(pos, 1f, "baoxiang", 0, true);
    }

    private static void Box(Vector3 pos)
    {
        BaseBoxWupi box = Thing<BaseBoxWupi>("box", pos);
        box.boxType = Wuping.BAOXIANG;
        box.ENDcoli = Wuping.BAOXIANG;
        box.boxBefore = Art("boxBefore", box.transform, false).gameObject;
        box.boxAfter = Art("boxAfter", box.transform, true).gameObject;
        box.boxSnow = Child("boxSnow", box.transform, false);
        box.boxInput = Child("boxInput", box.transform, true).AddComponent<BoxInput>();
        box.boxCollider = box.GetComponent<BoxCollider>();
        box.itemModal = Child("itemModal", box.transform, true);
        box.buttons = Child("buttons", box.transform, false);
        Button("GetBoxUp", box.buttons.transform, box.GetBoxUp, true);
        box.gameObject.SetActive(true);
    }

    /// <summary>
    /// A trap of the trap item trapType at pos: its looks, three catch slots, its seed sprites, its
    /// placement box, the bait ("Button" runs GiveYouer), collect, give-up and recycle buttons.
    /// </summary>
    public static BaseTrapWupi Trap(Wuping trapType, Vector3 pos)
    {
        BaseTrapWupi trap = Thing<BaseTrapWupi>("trap", pos);
        Transform t = trap.transform;
        trap.trapType = trapType;
        trap.gameObject.AddComponent<BoxCollider2D>();
        trap.shadowSprite = Art("shadowSprite", t, true);
        trap.trapBefore = Art("trapBefore", t, false).gameObject;
        trap.trapAfter = Art("trapAfter", t, true).gameObject;
        trap.trapBroken = Art("trapBroken", t, false).gameObject;
        trap.catchInWupings = new SpriteRenderer[] { Art("catch0", t, false), Art("catch1", t, false), Art("catch2", t, false) };
        trap.seedTrapBack = Art("seedTrapBack", t, false);
        trap.seedTrapFront = Art("seedTrapFront", t, false);
        trap.boxInput = PlaceBox(t);
        trap.giveUpBtn = Button("giveUpBtn", t, trap.GiveUpTrap, false);
        trap.brokenBtn = Button("brokenBtn", t, trap.HuishouBrokenTrap, false);
        Art("youerForTrap", t, false);
        Button("Button", t, trap.GiveYouer, true);
        Button("GetCatchThing", t, trap.GetCatchThing, true);
        trap.buttons = Child("buttons", t, false);
        trap.gameObject.SetActive(true);
        return trap;
    }

    /// <summary>The placement box of a thing: it dims over water, fire and other blocked zones.</summary>
    private static BoxInput PlaceBox(Transform parent)
    {
        GameObject box = Art("boxInput", parent, true).gameObject;
        box.AddComponent<BoxCollider>().isTrigger = true;
        box.AddComponent<Rigidbody>();
        box.AddComponent<ChildBoxInput>();
        return box.AddComponent<BoxInput>();
    }

    /// <summary>
    /// A soil plot with a grown wild plant (NituF0): its soil, its buttons over it (pressed), and
    /// its days of water and health.
    /// </summary>
    private static void Soil(Vector3 pos)
    {
        NituWupi nitu = Thing<NituWupi>("nitu", pos);
        Transform t = nitu.transform;
        nitu.gameObject.AddComponent<HomeItem>();
        nitu.runanim = nitu.gameObject.AddComponent<Animation>();
        nitu.itemObj = nitu.gameObject;
        nitu.BornObj = Child("BornObj", t, true);
        nitu.nituObj = Art("nituObj", t, true).gameObject;
        nitu.plantTarget = Child("plantTarget", t, true).transform;
        nitu.uiTrans = Child("uiTrans", t, true).transform;
        nitu.wormBtn = PressButton("wormBtn", nitu.uiTrans);
        nitu.waterBtn = PressButton("waterBtn", nitu.uiTrans);
        nitu.caijiBtn = PressButton("caijiBtn", nitu.uiTrans);
        nitu.shifeiBtn = PressButton("shifeiBtn", nitu.uiTrans);
        nitu.wajueBtn = PressButton("wajueBtn", nitu.uiTrans);
        nitu.kanfaBtn = PressButton("kanfaBtn", nitu.uiTrans);
        nitu.zhongzhiBtn = PressButton("zhongzhiBtn", nitu.uiTrans);
        nitu.zhongzhiBtn.AddComponent<PressCheck>().SetFunction(nitu.DoZhongzhiOffered);
        nitu.allBtns = new GameObject[] { nitu.wormBtn, nitu.waterBtn, nitu.caijiBtn, nitu.shifeiBtn, nitu.wajueBtn, nitu.kanfaBtn, nitu.zhongzhiBtn };
        nitu.waterShowObj = Child("waterShowObj", t, false);
        nitu.waterNumTexts = new TextMesh[] { Child("waterNum", nitu.waterShowObj.transform, true).AddComponent<TextMesh>() };
        nitu.healthShowObj = Child("healthShowObj", t, false);
        nitu.healthNumTexts = new TextMesh[] { Child("healthNum", nitu.healthShowObj.transform, true).AddComponent<TextMesh>() };
        nitu.BeShowPlant(new PlacePlantParam { plantState = 2, plantName = Wuping.NituF0, lastPlantWater = Wuping.NituF0 });
        nitu.gameObject.SetActive(true);
    }

    private static GameObject PressButton(string name, Transform parent)
    {
        return GameScenes.Make<Image>(name, parent, false).gameObject;
    }

    /// <summary>
    /// The camp's barrier, whose guard left: the garrison's entry at the barrier's key frees it, so
    /// it stands and UpdateBarr and HuishouBarr show as the player walks in.
    /// </summary>
    private static void Barrier(Vector3 pos)
    {
        BarriorWupi barrier = Thing<BarriorWupi>("barrior", pos);
        Transform t = barrier.transform;
        barrier.normalObj = Art("normalObj", t, true).gameObject;
        barrier.normalObj.AddComponent<ObjectRotating>();
        barrier.updateObj = Art("updateObj", t, false).gameObject;
        barrier.updateObj.AddComponent<ObjectRotating>();
        barrier.brokenObj = Art("brokenObj", t, false).gameObject;
        barrier.otherButtons = Child("otherButtons", t, false);
        barrier.bodyCollier = barrier.gameObject.AddComponent<CapsuleCollider>();
        barrier.buttons = Child("buttons", t, false);
        Button("UpdateBarr", barrier.buttons.transform, barrier.UpdateBarr, true);
        Button("HuishouBarr", barrier.buttons.transform, barrier.HuishouBarr, true);
        Human guard = new Human { house = pos + new Vector3(5.4f, -0.8f, -1f), day = -480 };
        GameSysManager.instance.GetSaveData().garridis.Add(new KeyValuePair<Human, Dictionary<string, Vector3>>(guard, new Dictionary<string, Vector3>()));
        Built(barrier);
    }

    /// <summary>A camp thing of the home, its buttons shown.</summary>
    private static T HomeThing<T>(string name, Vector3 pos) where T : BaseYingdiWupi
    {
        T thing = Thing<T>(name, pos);
        thing.gameObject.AddComponent<HomeItem>();
        thing.itemObj = thing.gameObject;
        thing.itemTrans = thing.transform;
        thing.buttons = Child("buttons", thing.transform, true);
        return thing;
    }

    /// <summary>The thing wakes and finishes its build once the level's managers are awake.</summary>
    private static void Built(BaseWupi thing)
    {
        thing.gameObject.SetActive(true);
        thing.Invoke("FinishToBuild", 0f);
    }

    /// <summary>A fence that counts the enemies against it.</summary>
    private static void Fence(Vector3 pos)
    {
        ShanlanWupi fence = HomeThing<ShanlanWupi>("shanlan", pos);
        Transform t = fence.transform;
        Button("HuishouShanlan", fence.buttons.transform, fence.HuishouShanlan, true);
        fence.normalObj = Art("normalObj", t, true).gameObject;
        fence.brokenObj = Art("brokenObj", t, false).gameObject;
        fence.barr = Art("barr", t, true).gameObject;
        fence.collierObj = Child("collierObj", t, false);
        fence.collierObj.AddComponent<BoxCollider>();
        fence.goodEffect = Child("goodEffect", t, true);
        fence.badEffect = Child("badEffect", t, false);
        fence.backBtn = Child("backBtn", t, false);
        fence.buildingLabel = Child("buildingLabel", t, false);
        fence.bodyCollier = fence.GetComponent<BoxCollider>();
        Built(fence);
    }

    /// <summary>A signpost whose three blades turn in the wind.</summary>
    private static void Signpost(Vector3 pos)
    {
        LubiaoWupi post = HomeThing<LubiaoWupi>("lubiao", pos);
        Button("HuishouLubiao", post.buttons.transform, post.HuishouLubiao, true);
        post.windSpeeds = new WindSpeed[3];
        for (int i = 0; i < post.windSpeeds.Length; i++)
        {
            post.windSpeeds[i] = Art("blade" + i, post.transform, true).gameObject.AddComponent<WindSpeed>();
        }
        Built(post);
    }

    /// <summary>The camp's storage box: room for 10, opened by its OpenStoreList button.</summary>
    private static void Storage(Vector3 pos)
    {
        BaseStoreYingdiWupi store = Thing<BaseStoreYingdiWupi>("storeBox", pos);
        store.CanStoreNumMax = 10;
        store.indexPosition = pos;
        store.buttons = Child("buttons", store.transform, true);
        Button("OpenStoreList", store.buttons.transform, () => StoreWupingManager.instance.OpenStoreList(store), true);
        store.gameObject.SetActive(true);
    }

    /// <summary>
    /// The green gourd with its gem slot, which takes an orange gem (its button, PutTheBaoshiOn,
    /// shows while the player stands by it with the gem).
    /// </summary>
    private static void Gourd(Vector3 pos)
    {
        GreenHulu hulu = Thing<GreenHulu>("greenHulu", pos);
        Transform t = hulu.transform;
        hulu.huluObj = Art("huluObj", t, true).transform;
        hulu.huluEye = GameObject.Find("huluEye");
        hulu.deepSound = hulu.gameObject.AddComponent<AudioSource>();
        hulu.orderInGame.enity = hulu.gameObject;
        GameObject slot = Child("baoshi", t, true);
        slot.transform.localPosition = new Vector3(0f, 0f, -0.5f);
        slot.AddComponent<BoxCollider>().isTrigger = true;
        HuluBaoshiEnity baoshi = slot.AddComponent<HuluBaoshiEnity>();
        baoshi.needBaoshiType = Wuping.小柿子Orange;
        baoshi.baoshiObj = Art("baoshiObj", slot.transform, false).gameObject;
        baoshi.buttonObj = Button("PutTheBaoshiOn", slot.transform, baoshi.PutTheBaoshiOn, false);
        baoshi.Init(0, hulu);
        hulu.baoshiEnity = baoshi;
        hulu.BeShow(pos, 1f, "greenHulu", 0, true);
    }

    /// <summary>The gourds' stand: PutAllHuluOn and CaijiEndHulu show as the player walks in.</summary>
    private static void Stand(Vector3 pos)
    {
        HuluShanWupi stand = Thing<HuluShanWupi>("huluShan", pos);
        Transform t = stand.transform;
        stand.huluShan = Art("huluShanObj", t, true).gameObject;
        stand.qicaiHulu = Art("qicaiHulu", t, false).gameObject;
        stand.huluFront = Art("huluFront", t, false).gameObject;
        stand.putBtn = Button("PutAllHuluOn", t, stand.PutAllHuluOn, false);
        stand.caijiBtn = Button("CaijiEndHulu", t, stand.CaijiEndHulu, false);
        stand.BeShow(pos, 1f, "huluShan", 0, true);
    }

    /// <summary>
    /// A strip of water 4 across (tagged "water", named as a blocked zone), raised to y = z and as
    /// tall as it is long, as what stands in it does, and a thing that floats into it from its west
    /// edge, as the thing's depth order sets its z to its y.
    /// </summary>
    private static void Water(Vector3 pos)
    {
        pos.y = pos.z;
        GameObject water = Make("waterEntity");
        water.tag = "water";
        water.transform.position = pos;
        water.transform.localScale = new Vector3(4f, 80f, 80f);
        water.AddComponent<SpriteRenderer>();
        water.AddComponent<BoxCollider>().isTrigger = true;
        BaseWaterMoveWupi drift = Thing<BaseWaterMoveWupi>("waterThing", pos - new Vector3(2f, 0f, 0f));
        drift.GetComponent<BoxCollider>().isTrigger = false;
        drift.gameObject.AddComponent<Rigidbody>();
        drift.gameObject.SetActive(true);
    }

    /// <summary>A fire that FireManager keeps, and its circle, where things explode.</summary>
    private static void Fire(FireManager fires, Vector3 pos)
    {
        FireWupi fire = Thing<FireWupi>("fire", pos);
        fire.gameObject.AddComponent<FireControler>();
        GameObject circle = Child("fireCicleEntity", fire.transform, true);
        circle.AddComponent<FireCicleEnity>();
        circle.AddComponent<BoxCollider>().isTrigger = true;
        fire.gameObject.SetActive(true);
        fires.AddNewFire(fire);
    }
}
