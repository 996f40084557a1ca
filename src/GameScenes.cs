using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds each scene the scripts load, as its scene file would: the launch screen (0), the level
/// scene (1), the home menu (2) and the studio logo (3). Art is blank.
/// </summary>
public static class GameScenes
{
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
        SceneManager.Register(0, "Enter", BuildEnter);
        SceneManager.Register(1, "GameScene", LevelScene.Build);
        SceneManager.Register(2, "home", HomeScene.Build);
        SceneManager.Register(3, "EnterGoodGame", BuildEnterGoodGame);
    }

    /// <summary>A UI object with a component of type T under parent.</summary>
    public static T Make<T>(string name, Transform parent, bool active = true) where T : Component
    {
        GameObject go = new GameObject(name);
        go.AddComponent<RectTransform>();
        go.SetActive(active);
        if (parent != null)
        {
            go.transform.SetParent(parent, false);
        }
        return typeof(T) == typeof(RectTransform) ? go.GetComponent<T>() : go.AddComponent<T>();
    }

    private static void BuildEnter()
    {
        // The managers that keep the game's state live on a root that survives scene loads.
        GameObject root = new GameObject("GameRoot");
        Object.DontDestroyOnLoad(root);
        root.AddComponent<DBManager>();
        root.AddComponent<Events.Data.LangData>();
        AudioManager audioManager = root.AddComponent<AudioManager>();
        audioManager.uiSource = root.AddComponent<AudioSource>();
        audioManager.playerSource = root.AddComponent<AudioSource>();
        root.AddComponent<MyAdManager>();
        root.AddComponent<PolyAdsManager>();
        Transform canvas = Make<RectTransform>("Canvas", null);
        EnterGame enterGame = canvas.gameObject.AddComponent<EnterGame>();
        enterGame.iosObj = Make<Image>("iosObj", canvas, false).gameObject;
        enterGame.androidObj = Make<Image>("androidObj", canvas, false).gameObject;
        enterGame.androidCnObj = Make<Image>("androidCnObj", canvas, false).gameObject;
        // The health notice under the Chinese screen follows that screen.
        UIManager uiManager = canvas.gameObject.AddComponent<UIManager>();
        uiManager.hideAfterBtn = enterGame.androidCnObj;
        uiManager.objs = new GameObject[] { Make<Text>("androidCnTip", canvas, false).gameObject };
    }

    private static void BuildEnterGoodGame()
    {
        Transform canvas = Make<RectTransform>("Canvas", null);
        EnterGoodGame enterGoodGame = canvas.gameObject.AddComponent<EnterGoodGame>();
        enterGoodGame.liangxinIcon = Make<Image>("liangxinIcon", canvas).rectTransform;
        enterGoodGame.hykbIcon = Make<Image>("hykbIcon", canvas).rectTransform;
        enterGoodGame.liangxin2Icon = Make<Image>("liangxin2Icon", canvas).rectTransform;
    }
}
