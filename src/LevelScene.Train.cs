using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class LevelScene
{
    /// <summary>
    /// The training level (13): the train with its arrow, the HUD buttons it shows and hides, its
    /// stations with their task points (Resources/Data/Train.txt, TrainTask.txt), the things of the
    /// land it moves, the finish tip, the sleep tip, the tutorial hand and the shop's dot.
    /// </summary>
    private static void BuildTrain(GameObject managers, Transform canvas)
    {
        managers.AddComponent<PlayController>();
        managers.AddComponent<EffectManager>();

        GameObject trainObj = Make("train", typeof(SpriteRenderer));
        trainObj.transform.position = new Vector3(0f, -9f, 96.42f);
        TrainManager train = trainObj.AddComponent<TrainManager>();
        train.arrowPoint = Sign("arrowPoint", trainObj.transform);
        train.arrowPoint.localPosition = new Vector3(0.5f, -3f, 0f);

        Transform hud = GameScenes.Make<RectTransform>("trainHud", canvas);
        // The HUD's buttons, each named as its field; the move button shows when a task asks for it.
        foreach (string name in new[] { "moveBtn", "buildToolBtn", "buildFireBtn", "buildTrapBtn", "buildClickHouseBtn", "buildClickFireBtn", "buildClickTrapBtn", "throwStoneBtn", "packageBtn", "smallMapBtn", "bigMapBtn", "peopleStatusBtn" })
        {
            typeof(TrainManager).GetField(name).SetValue(train, HudButton(name, hud, name != "moveBtn"));
        }
        train.topRect = GameScenes.Make<RectTransform>("topRect", hud);
        hud.gameObject.AddComponent<TutorialHandManager>().hand = HudButton("tutorialHand", hud, false);
        hud.gameObject.AddComponent<PlayerUseManager>().newsReds = new GameObject[] { HudButton("shopNewsRed", hud, false).gameObject };

        // The land's things that the tasks move or show.
        Transform land = Make("trainLand").transform;
        land.position = trainObj.transform.position;
        train.river = Sign("river", land);
        train.river.localPosition = new Vector3(8f, -4f, 0f);
        train.floorTreePoint = Child("floorTreePoint", land, true).transform;
        train.floorTreePoint.localPosition = new Vector3(-6f, 4f, 0f);
        train.floorTree = Part<SpriteRenderer>("floorTree", land).transform;
        train.floorTree.localPosition = train.floorTreePoint.localPosition;
        train.littleHardWood = Sign("littleHardWood", land);
        train.gancaos = new Transform[] { Sign("gancao0", land), Sign("gancao1", land), Sign("gancao2", land) };
        train.frogShootPoint = Child("frogShootPoint", land, true).transform;
        train.jinanmaPoint = Child("jinanmaPoint", land, true).transform;

        train.trainPointOuts = new GameObject[StageGameData.map_trains.Length];
        for (int i = 0; i < train.trainPointOuts.Length; i++)
        {
            train.trainPointOuts[i] = Station(train, i);
        }

        BuildTrainTips(managers, canvas, train);
    }

    /// <summary>
    /// A station: its "Points", one for each item of the training table at that station, the
    /// station's frog task (reached through its frog point) aside.
    /// </summary>
    private static GameObject Station(TrainManager train, int station)
    {
        GameObject outer = Make("TrainPointOut" + station);
        outer.transform.position = new Vector3(12f * (station + 1), -9f, 96.42f);
        Transform points = Child("Points", outer.transform, true).transform;
        int frogTask = TrainConstants.frogHashs[station];
        string[][] rows = StageGameData.wupingRows.Values.Where(r => int.Parse(r[3]) == station && (frogTask == 0 || int.Parse(r[1]) != frogTask)).ToArray();
        for (int j = 0; j < rows.Length; j++)
        {
            int id = int.Parse(rows[j][1]);
            Transform point = Part<SpriteRenderer>("point" + id, points).transform;
            point.localPosition = new Vector3(0f, 3f * j, 0f);
            if (id == 999)
            {
                // The frog's home, whose mesh sizes the point's collider.
                point.name = "frogHome";
                point.gameObject.AddComponent<MeshFilter>();
                train.frogPoint = point;
                point = Child("frogTrigger", point, true).transform;
                point = Child("point999", point, true).transform;
            }
            else if (id == -2)
            {
                Part<WaterFire>("WaterFire", point);
            }
            else if (id < 0)
            {
                point.gameObject.AddComponent<RootGroup>();
                Part<SpriteRenderer>("part0", point);
                Part<SpriteRenderer>("part1", point);
            }
            point.gameObject.AddComponent<WupingItem>().id = id;
        }
        return outer;
    }

    /// <summary>
    /// The main view's finish tip, whose button finishes the task, and the sleep tip.
    /// </summary>
    private static void BuildTrainTips(GameObject managers, Transform canvas, TrainManager train)
    {
        DialogManager dialogs = managers.GetComponent<DialogManager>();
        DiaMainView view = GameScenes.Make<RectTransform>("diaMainView", canvas).gameObject.AddComponent<DiaMainView>();
        view.taskFinishTip = GameScenes.Make<Image>("taskFinishTip", view.transform, false).gameObject;
        view.taskFinishText = GameScenes.Make<Text>("taskFinishText", view.taskFinishTip.transform);
        view.taskFinishSum = GameScenes.Make<Text>("taskFinishSum", view.taskFinishTip.transform);
        view.taskFinishReward = GameScenes.Make<Image>("taskFinishReward", view.taskFinishTip.transform);
        GameObject finishBtn = Button("taskFinishBtn", view.taskFinishTip.transform, () => view.taskFinishTip.SetActive(false), true);
        finishBtn.GetComponent<Button>().onClick.AddListener(train.FinishTheTask);
        dialogs.diaMainView = view;
        dialogs.sleepTip = GameScenes.Make<Image>("sleepTip", canvas, false).gameObject;
    }

    private static RectTransform HudButton(string name, Transform parent, bool active)
    {
        return GameScenes.Make<Image>(name, parent, active).rectTransform;
    }
}
