using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the level scene (1) as its scene file would, for the level in GameData.gameLevel: the
/// managers, the player's object door1 at the start of the level's place, the opening curtain, the
/// weather, the player with the camera and the HUD, the things the player uses, the animals, the
/// task board, the level's hidden quests and, in a family level, the companion and her child.
/// </summary>
public static partial class LevelScene
{
    public static void Build()
    {
        // The managers; PlaceManager loads the level's place once GameManager is awake.
        GameObject managers = Make("GameManager", typeof(GameManager), typeof(PoolManager), typeof(CreateManager), typeof(LocalPlaceDataManager), typeof(StackPrefabTrigger), typeof(FisheryManager), typeof(PlaceManager));
        GameManager gameManager = managers.GetComponent<GameManager>();

        // The player's object.
        gameManager.door1 = Make("door1");
        BasePlace place = PlaceUtil.LoadPlaceData(GameData.gameLevel);
        gameManager.door1.transform.position = place != null ? place.GetPeoplePos() : Vector3.zero;

        // The screen, and the opening curtain over it: an image and the level's name.
        Transform canvas = GameScenes.Make<RectTransform>("Canvas", null);
        canvas.gameObject.AddComponent<UIManagerDown2>();
        Transform curtain = GameScenes.Make<RectTransform>("gameBefore", canvas);
        GameScenes.Make<Image>("gameBeforeImage", curtain);
        GameScenes.Make<Text>("gameBeforeText", curtain).text = Events.Data.LangData.instance.GetStringByKey("level_" + GameData.gameLevel);
        curtain.gameObject.AddComponent<GameBeforeEnity>();

        BuildWeather(managers, gameManager.door1, canvas);
        BuildPlayer(managers, gameManager.door1, canvas);
        BuildItems(managers, gameManager.door1, canvas);
        BuildExit(managers, gameManager.door1, canvas);
        BuildAnimals(managers, gameManager.door1);
        BuildTasks(managers, canvas);
        BuildQuests(managers, gameManager.door1, canvas);
        if (Constants.familyScene.Contains(GameData.gameLevel))
        {
            BuildFamily(managers, gameManager.door1, canvas);
        }
        // The training level.
        if (GameData.gameLevel == 13)
        {
            BuildTrain(managers, canvas);
        }
    }

    /// <summary>An object of the scene with these components, in order.</summary>
    public static GameObject Make(string name, params Type[] components)
    {
        GameObject go = new GameObject(name);
        foreach (Type component in components)
        {
            go.AddComponent(component);
        }
        return go;
    }
}
