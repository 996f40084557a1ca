using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class LevelScene
{
    /// <summary>
    /// The level's hidden quests (Constants.sceneHideTaskMap), each a group of things north of the
    /// level's things (the first from 60 north of door1's start, the next from 100), their side
    /// parts to the west; with the story's cast where a quest plays one; the player's story parts
    /// (its "Player" entity and its dialog range "DuihuaTanchuang", its skill move); and on the HUD
    /// an icon for each hidden quest finished.
    /// The things are shown (BeShow) in the first frame, once the level's managers are awake.
    /// </summary>
    private static void BuildQuests(GameObject managers, GameObject door1, Transform canvas)
    {
        HideTask[] quests;
        if (!Constants.sceneHideTaskMap.TryGetValue(GameData.gameLevel, out quests))
        {
            return;
        }
        GlobalVariables globals = managers.AddComponent<GlobalVariables>();
        List<Action> shows = new List<Action>();
        QuestPlayer(door1);
        Vector3 start = door1.transform.position;
        // The ground that the story's runs cast down on, a hundred behind the quests.
        GameObject ground = Make("duihuaGround");
        ground.layer = LayerMask.NameToLayer("Duihua");
        ground.transform.position = start + new Vector3(-20f, -0.5f, 180f);
        ground.AddComponent<BoxCollider>().size = new Vector3(100f, 1f, 80f);
        JuqingManageScript cast = null;
        if (quests.Contains(HideTask.DibaoTianxing) || quests.Contains(HideTask.Gouyu))
        {
            cast = Cast(start, door1, globals);
        }
        for (int i = 0; i < quests.Length; i++)
        {
            Vector3 at = start + North(60f + 40f * i);
            switch (quests[i])
            {
                case HideTask.HelpChuansanjia:
                    // He is offered while his rescue (quest 541) stands at status 1, when his
                    // scripts link him to his stone.
                    if (globals.arcTaskDict.TryGetValue(541, out ArchiveTask rescue) && rescue.status == 1)
                    {
                        Traveller(at, shows);
                    }
                    break;
                case HideTask.StrangeStone:
                    MeerkatStone(at, shows);
                    break;
                case HideTask.DibaoTianxing:
                    Dibaotianxing(at, shows);
                    break;
                case HideTask.Gouyu:
                    Magatama(at, cast, shows);
                    break;
                case HideTask.Odin:
                    Odin(at, shows);
                    break;
                case HideTask.HelpOldMan:
                    Grave(at, shows);
                    break;
            }
        }
        shows.Add(() => FinishedQuests(canvas));
        globals.StartCoroutine(Show(shows));
    }

    private static IEnumerator Show(List<Action> shows)
    {
        yield return null;
        shows.ForEach(show => show());
    }

    private static Vector3 West(float x)
    {
        return new Vector3(-x, 0f, 0f);
    }

    /// <summary>
    /// The player's story parts: the thing it shows over its head, its walking and skill move, and
    /// two triggers, its entity ("Player", uid 1, with a hand) and its dialog range.
    /// </summary>
    private static void QuestPlayer(GameObject door1)
    {
        ComponentTools.GetOrAddComponent<YinmoEvent>(door1);
        door1.AddComponent<PlayerMove>();
        door1.GetComponent<PlayerController>().playerSkillMove = door1.AddComponent<PlayerSkillMove>();
        foreach (string tag in new[] { "Player", "DuihuaTanchuang" })
        {
            BoxCollider range = Child(tag, door1.transform, true).AddComponent<BoxCollider>();
            range.isTrigger = true;
            range.tag = tag;
        }
        XEntity player = door1.transform.Find("Player").gameObject.AddComponent<XEntity>();
        player.isPlayer = true;
        player.uid = 1L;
        player.body = door1.transform;
        player.presentation.HandRoot = Child("hand", door1.transform, true).transform;
        // The animals' warning circle is also tagged Player: it is the same entity.
        Transform circle = door1.transform.Find("yujingCircle");
        if (circle != null)
        {
            XEntity same = circle.gameObject.AddComponent<XEntity>();
            same.isPlayer = true;
            same.uid = player.uid;
            same.body = player.body;
            same.ksmgr = player.ksmgr;
            same.presentation = player.presentation;
        }
    }

    /// <summary>A quest's thing of the world at pos, shown, with its id.</summary>
    private static T QuestThing<T>(string name, Vector3 pos, int wupiId) where T : BaseWupi
    {
        T thing = Thing<T>(name, pos);
        thing.wupiId = wupiId;
        thing.gameObject.SetActive(true);
        return thing;
    }

    /// <summary>A quest's own script at pos with a trigger 2 wide round it.</summary>
    private static T QuestPart<T>(string name, Vector3 pos) where T : Component
    {
        T part = Thing<T>(name, pos);
        part.gameObject.SetActive(true);
        return part;
    }

    /// <summary>
    /// The stranded traveller (quest 541): he stands at the quest's start with his body (his first
    /// child), the buried thing under him, and his buttons (saveBtn, and findStoneBtn in it); his
    /// marooned stone stands 16 on.
    /// </summary>
    private static void Traveller(Vector3 at, List<Action> shows)
    {
        HideTaskChuansanjiaEnity traveller = QuestPart<HideTaskChuansanjiaEnity>("chuanSanjia", at);
        Art("body", traveller.transform, true);
        traveller.anim = traveller.gameObject.AddComponent<Animator>();
        traveller.saveBtn = Button("saveBtn", traveller.transform, traveller.HelpChuansanjia, false);
        Button("findStoneBtn", traveller.saveBtn.transform, traveller.ChuanSanjiaHelpFindStone, true);

        HideTaskChuansanjiaMaroonedWupi marooned = Thing<HideTaskChuansanjiaMaroonedWupi>("maroonedWupi", at + West(16f));
        marooned.maroonedStone = Make("maroonedStone", typeof(SpriteRenderer));
        marooned.maroonedStone.transform.position = at + West(16f);
        marooned.chuanSanjia = traveller.gameObject;
        marooned.wupiId = 5411;
        marooned.thingName = "chuanSanjia";
        shows.Add(() => marooned.BeShow(at + West(16f), 1f, "maroonedWupi", 0, true));

        HideTaskChuansanjiaFindThingWupi find = Thing<HideTaskChuansanjiaFindThingWupi>("findThingWupi", at);
        find.hideThing = Art("hideThing", find.transform, false).gameObject;
        find.hideThing.AddComponent<Wupi>();
        find.chuanSanjia = traveller.gameObject;
        find.wupiId = 5412;
        shows.Add(() => find.BeShow(at, 1f, "findThingWupi", 0, true));
        traveller.findThingWupi = find;
    }

    /// <summary>
    /// The meerkats' stone: the traveller and the meerkat as helpers (each found by its clone name,
    /// each with a trigger named after it), the stone with its box, where it moves to and its wall
    /// (whose openWallBtn opens it), and the meerkats' home 8 on.
    /// </summary>
    private static void MeerkatStone(Vector3 at, List<Action> shows)
    {
        Helper("csjCangpaoshu(Clone)", "chuansanjia", at + West(3f));
        // The meerkat wanders about its home, 170 up in its area's map (the island's ground).
        GameObject area = Make("miguanArea");
        area.transform.position = at + West(8f) + new Vector3(0f, -170f, 0f);
        GameObject meerkat = Helper("miguanCangpaoshu(Clone)", "miguan", at + West(8f));
        meerkat.transform.SetParent(area.transform, true);
        meerkat.AddComponent<HideTaskBociwanaMiguanFollow>().anim = meerkat.AddComponent<Animator>();

        HideTaskBociwanaCsjMiguanStoneWupi stone = Thing<HideTaskBociwanaCsjMiguanStoneWupi>("csjMiguanStone", at);
        stone.stoneBox = Child("stoneBox", stone.transform, true);
        Art("stoneBoxSprite", stone.stoneBox.transform, true);
        stone.stoneInObj = Child("stoneInObj", stone.transform, true);
        stone.stoneInObj.transform.localPosition = new Vector3(0f, -1f, 0f);
        stone.csjMiguanEnterObj = Child("csjMiguanEnterObj", stone.transform, true);
        stone.hideTaskOpenWallObj = Child("hideTaskOpenWall", stone.transform, true);
        Art("wallOpen", stone.hideTaskOpenWallObj.transform, false);
        Art("wallClosed", stone.hideTaskOpenWallObj.transform, true);
        Art("wallPassage", stone.hideTaskOpenWallObj.transform, false);
        Button("openWallBtn", stone.hideTaskOpenWallObj.transform, stone.ClickBtnOpenTheWall, true);
        stone.wupiId = 2001;
        shows.Add(() => stone.BeShow(at, 1f, "csjMiguanStone", 0, true));

        HideTaskBociwanaMiguanHomeWupi home = Thing<HideTaskBociwanaMiguanHomeWupi>("miguanHome", at + West(8f));
        home.hideGrassObj = Art("hideGrassObj", home.transform, true).gameObject;
        home.wupiId = 2002;
        shows.Add(() => home.BeShow(at + West(8f), 1f, "miguanHome", 0, true));
    }

    /// <summary>A helper of the quest: a body that moves (a Rigidbody) with a trigger named after it, tagged "npc".</summary>
    private static GameObject Helper(string name, string colliderName, Vector3 pos)
    {
        GameObject helper = Make(name, typeof(SpriteRenderer), typeof(Rigidbody));
        helper.transform.position = pos;
        BoxCollider body = Child(colliderName, helper.transform, true).AddComponent<BoxCollider>();
        body.isTrigger = true;
        body.tag = "npc";
        return helper;
    }

    /// <summary>
    /// The story's cast (JuqingManageScript's roles, each a sprite with a Spine skeleton), under a
    /// root turned as the player's, so that their map's (x, y) is the island's (x, z); and the
    /// player's story scene step from quest 631.
    /// </summary>
    private static JuqingManageScript Cast(Vector3 start, GameObject door1, GlobalVariables globals)
    {
        GameObject root = Make("juqing");
        root.transform.localRotation = Quaternion.Euler(90f, 0f, 0f);
        root.transform.position = start + new Vector3(-1600f, 0f, -1110f);
        JuqingManageScript cast = root.AddComponent<JuqingManageScript>();
        foreach (var field in typeof(JuqingManageScript).GetFields().Where(f => f.FieldType == typeof(GameObject)))
        {
            GameObject role = Child(field.Name, root.transform, false);
            role.transform.localPosition = new Vector3(1560f, 1110f, 0f);
            Spine_A spine = role.AddComponent<Spine_A>();
            role.AddComponent<SpriteRenderer>();
            role.AddComponent<JuqingWQL>().sprite = spine;
            role.AddComponent<JuqingRole>().sprite = spine;
            field.SetValue(cast, role);
        }
        cast.haimonvColl = cast.haimonvCharge.AddComponent<BoxCollider>();
        cast.haimonvColl.enabled = false;
        cast.truckAnim = Child("truck", root.transform, true).AddComponent<Animator>();
        ArchiveTask arc;
        globals.arcTaskDict.TryGetValue(631, out arc);
        door1.GetComponent<YinmoEvent>().taskType = arc != null ? arc.status : 0;
        return cast;
    }

    /// <summary>
    /// Dibaotianxing (quests 551, 561, 571): the stone, which gives its item once, and 6 north the
    /// tree with its scroll (juanzhouBtn collects it).
    /// </summary>
    private static void Dibaotianxing(Vector3 at, List<Action> shows)
    {
        HideTaskDibaotianxingStone stone = QuestThing<HideTaskDibaotianxingStone>("dibaoStone", at, 5511);
        Art("stoneModel", stone.transform, true);
        stone.stone1 = Art("stone1", stone.transform, false).gameObject;
        stone.stone2 = Art("stone2", stone.transform, false).gameObject;
        stone.stone3 = Art("stone3", stone.transform, false).gameObject;
        stone.objAnim = stone.gameObject.AddComponent<Animator>();
        stone.break_wupi = stone.gameObject.AddComponent<ParticleSystem>();
        Reward(stone, "dibaoStone", Wuping.Stone, 3, 20);
        shows.Add(() => stone.BeShow(at, 1f, "dibaoStone", 0, true));

        HideTaskDibaotianxingTree tree = QuestThing<HideTaskDibaotianxingTree>("dibaoTree", at + North(6f), 5712);
        Art("treeModel", tree.transform, true);
        tree.treeTop = Art("treeTop", tree.transform, true).transform;
        tree.treeTopShadow = Art("treeTopShadow", tree.transform, true).transform;
        tree.treeDown = Child("treeDown", tree.transform, true).transform;
        Art("trunk", tree.treeDown, true);
        tree.juanzhou = Art("juanzhou", tree.transform, true).gameObject;
        Button("juanzhouBtn", tree.juanzhou.transform, tree.DoCaijiJuanzhou, true);
        tree.objAnim = tree.gameObject.AddComponent<Animator>();
        Reward(tree, "juanzhou", Wuping.Leaf1, 1, 30);
        shows.Add(() => tree.BeShow(at + North(6f), 1f, "dibaoTree", 0, true));
    }

    private static void Reward(BaseWupi thing, string name, Wuping item, int num, int exp)
    {
        thing.thingName = name;
        thing.thingId = item.id;
        thing.thingNum = num;
        thing.expChange = exp;
    }

    /// <summary>
    /// The magatama (quests 601, 611, 631): the shrine (putGouyuBtn) with the magatama, the
    /// Shanjiao with its seal 4 north (getShanjiaoBtn), the small magatama 8 north
    /// (getSmallGouyuBtn), and 28 west the Haimonv's mouth, where the Haimonv comes.
    /// </summary>
    private static void Magatama(Vector3 at, JuqingManageScript cast, List<Action> shows)
    {
        HideTaskGouyuShenkanWupi shrine = Thing<HideTaskGouyuShenkanWupi>("gouyuShenkan", at);
        shrine.gouyuObj = Art("gouyuObj", shrine.transform, true).gameObject;
        Button("putGouyuBtn", shrine.transform, shrine.PutGouyuOnShenkan, true);
        shrine.wupiId = 6311;
        Reward(shrine, "gouyu", Wuping.Stone, 1, 50);

        HideTaskShanjiaoChaEnity shanjiao = QuestPart<HideTaskShanjiaoChaEnity>("shanjiaoCha", at + North(4f));
        shanjiao.fengyinObj = Art("fengyinObj", shanjiao.transform, true).gameObject;
        shanjiao.buttons = Child("buttons", shanjiao.transform, false);
        Button("getShanjiaoBtn", shanjiao.buttons.transform, shanjiao.GetShanjiaoChaUp, true);
        shrine.shanjiaochaEnity = shanjiao;

        HideTaskXiaogouyuEnity small = QuestPart<HideTaskXiaogouyuEnity>("xiaogouyu", at + North(8f));
        small.buttons = Child("buttons", small.transform, false);
        Button("getSmallGouyuBtn", small.buttons.transform, small.GetSmallGouyuUp, true);

        HideTaskHaimonvEnity haimonv = QuestPart<HideTaskHaimonvEnity>("haimonv", at + West(28f));
        haimonv.haimonvMouse = Child("haimonvMouse", haimonv.transform, true).transform;
        haimonv.haimonvMouse.gameObject.AddComponent<AudioSource>();
        haimonv.deathAudio = haimonv.gameObject.AddComponent<AudioSource>();
        cast.haimonvDeath.transform.position = at + West(28f);
        shrine.haimonvEnity = haimonv;
        shows.Add(() => shrine.BeShow(at, 1f, "gouyuShenkan", 0, true));
    }

    /// <summary>
    /// Odin: the statue (putBaoshiBtn) with its gem, the mage beside it (entity 2133) and the Odin
    /// server (entity "odinServer"); 6 north the seventh hall with its zither (playShuqinBtn plays
    /// it and its tune), its five candles (signObj) and the five points where its lighting task lays
    /// the signs (signTargets); 12 north the bird on its tree (entity 2128); and the map's rooms, Odin's
    /// and the next west.
    /// </summary>
    private static void Odin(Vector3 at, List<Action> shows)
    {
        Singleton<HideMgr>.Instance.rooms.Add(new RoomData { rect = new Rect(at.x - 6f, at.z - 4f, 12f, 20f), root = Make("odinRoom").transform });
        Singleton<HideMgr>.Instance.rooms.Add(new RoomData { rect = new Rect(at.x - 26f, at.z - 4f, 20f, 20f), root = Make("westRoom").transform });

        HideTaskOdinStatue statue = Thing<HideTaskOdinStatue>("odinStatue", at);
        statue.baoshiObj = Art("baoshiObj", statue.transform, true).gameObject;
        Button("putBaoshiBtn", statue.transform, statue.PutOdinBaoshiOn, true);
        statue.wupiId = 1501;
        shows.Add(() => statue.BeShow(at, 1f, "odinStatue", 0, true));
        Entity<XObjectEntity>("mofaPeople", at + new Vector3(2f, 0f, 0f), 2133L);
        Entity<XEntity>("odinServer", at + new Vector3(4f, 0f, 0f), 2134L);

        HideTaskOdinLevel7 hall = Thing<HideTaskOdinLevel7>("odinLevel7", at + North(6f));
        hall.signRender = Art("signRender", hall.transform, true);
        hall.signRender.enabled = false;
        hall.suqinRender = Art("suqinRender", hall.transform, true);
        hall.taskObjs = new GameObject[] { Art("taskObj0", hall.transform, true).gameObject, Art("taskObj1", hall.transform, false).gameObject, Art("taskObj2", hall.transform, false).gameObject };
        hall.wupiId = 1507;
        hall.gameObject.AddComponent<HideEntity>();
        Transform candles = Child("signObj", hall.transform, true).transform;
        Transform targets = Child("signTargets", hall.transform, true).transform;
        for (int i = 0; i < 5; i++)
        {
            Art("candle" + i, candles, false);
            Child("signTarget" + i, targets, true).transform.localPosition = new Vector3(i * 2f - 4f, 0f, 3f);
        }
        shows.Add(() => hall.BeShow(at + North(6f), 1f, "odinLevel7", 0, true));

        HideTaskOdinLevel7SuqinEnity zither = QuestPart<HideTaskOdinLevel7SuqinEnity>("suqin", at + North(6f));
        zither.level7 = hall;
        zither.suqinRender = hall.suqinRender;
        zither.musicSign = Child("musicSign", zither.transform, false);
        zither.buttons = Child("buttons", zither.transform, false);
        HideTaskOdingMusic music = Make("odinMusic", typeof(AudioSource), typeof(HideTaskOdingMusic)).GetComponent<HideTaskOdingMusic>();
        music.odinMusic = music.GetComponent<AudioSource>();
        Placeholder.Fill(music);
        Button("playShuqinBtn", zither.buttons.transform, zither.PlayTheShuqin, true).GetComponent<Button>().onClick.AddListener(() => music.PlayShuqin(zither));

        GameObject tree = Art("chibaoTree", null, true).gameObject;
        tree.transform.position = at + North(12f);
        tree.AddComponent<BoxCollider>().enabled = false;
        Art("birdNest", tree.transform, true).tag = "BirdTask";
        HideTaskChibaOnTreeWupi bird = Thing<HideTaskChibaOnTreeWupi>("chiba", at + North(12f));
        bird.transform.SetParent(tree.transform, true);
        bird.gameObject.AddComponent<Rigidbody>();
        bird.birdPoint = Child("birdPoint", bird.transform, true).transform;
        bird.chibaoTreeObj = tree.transform;
        bird.chibaFloorObj = Art("chibaFloor", tree.transform, false).transform;
        bird.chibaFloorObj.gameObject.AddComponent<Animator>();
        bird.wupiId = 1503;
        shows.Add(() => bird.BeShow(at + North(12f), 1f, "chiba", 0, true));
        Entity<XObjectEntity>("chibaPresentation", at + North(12f) + new Vector3(2f, 0f, 0f), 2128L);
    }

    /// <summary>A story entity with a sprite at pos.</summary>
    private static T Entity<T>(string name, Vector3 pos, long uid) where T : XEntity
    {
        GameObject go = Make(name, typeof(SpriteRenderer));
        go.transform.position = pos;
        T entity = go.AddComponent<T>();
        entity.uid = uid;
        return entity;
    }

    /// <summary>The old man's grave: its ghost, the grave's mound, the mouse point and the body the ghost goes into.</summary>
    private static void Grave(Vector3 at, List<Action> shows)
    {
        HideTaskOldmanFengmuWupi grave = Thing<HideTaskOldmanFengmuWupi>("oldmanFengmu", at);
        grave.ghostRender = Art("ghost", grave.transform, true);
        grave.ghostRender.gameObject.AddComponent<AudioSource>();
        grave.ghostTran = grave.ghostRender.transform;
        grave.fenmuTran = Art("fenmu", grave.transform, true).transform;
        grave.mousePoint = Child("mousePoint", grave.transform, true).transform;
        grave.fushenTarget = Child("fushenTarget", grave.transform, true).transform;
        grave.wupiId = 1504;
        shows.Add(() => grave.BeShow(at, 1f, "oldmanFengmu", 0, true));
    }

    /// <summary>
    /// An icon on the HUD for each hidden quest finished (its record at status 4); clicked, it
    /// shows the finished quest's tip through the view that holds it.
    /// </summary>
    private static void FinishedQuests(Transform canvas)
    {
        Transform row = GameScenes.Make<RectTransform>("finishHideTasks", canvas);
        foreach (HideTask task in Enum.GetValues(typeof(HideTask)))
        {
            if (HideTaskSystem.instance.GetHideTaskData((int)task).status != 4)
            {
                continue;
            }
            FinishHideTaskIcon icon = GameScenes.Make<Image>("finish" + task, row).gameObject.AddComponent<FinishHideTaskIcon>();
            icon.icon = icon.GetComponent<Image>();
            icon.SetIcon(Resources.Load<Sprite>("HideTask/" + task), task);
            icon.gameObject.AddComponent<Button>().onClick.AddListener(icon.ShowHideTaskFinishTip);
        }
        DiaFrogShootMainView view = GameScenes.Make<RectTransform>("diaFrogShootMainView", canvas).gameObject.AddComponent<DiaFrogShootMainView>();
        view.hideTaskFinishTip = GameScenes.Make<Image>("hideTaskFinishTip", view.transform, false).gameObject;
        GameScenes.Make<Text>("hideTaskFinishText", view.hideTaskFinishTip.transform).text = LanguageManager.GetName("hidetask_finish");
        DialogManager.instance.diaFrogShootMainView = view;
    }
}
