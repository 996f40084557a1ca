using System.Collections;
using UnityEngine;

public static partial class LevelScene
{
    /// <summary>
    /// The level's animals, which move in x and y as their scripts do: their homes in a row north
    /// of the level's things (from 52 north of door1's start, 5 apart), each a BaseHomeWupi with
    /// its home, named for its kind, and its animal under "animals"; the frog rests in a pond 2.5
    /// north of its home; a pond of fish (at height 0, where fish swim) 10 west of the frog's home
    /// with the fishing spot and its hook; the player's warning circle, the raid manager and the
    /// managers the animals reach.
    /// </summary>
    private static void BuildAnimals(GameObject managers, GameObject door1)
    {
        managers.AddComponent<AnimalAttackManager>();
        GameObject animals = Make("animals", typeof(Danger), typeof(survivalObjectsMgr), typeof(objectProduceMgr), typeof(productMgr));
        animals.GetComponent<productMgr>().factoryInfos.Add(new FactoryInfo { productId = 384, name = "RawMeat" });
        SphereCollider circle = Child("yujingCircle", door1.transform, true).AddComponent<SphereCollider>();
        circle.isTrigger = true;
        circle.radius = 1.5f;
        circle.tag = Tags.Player;

        Vector3 row = door1.transform.position + North(52f);
        FrogAI frog = Frog("Frog", animals.transform, row + North(2.5f), true);
        Water("InRealWater", frog.transform.position, new Vector3(2f, 2f, 2f));
        animals.GetComponent<objectProduceMgr>().frogPrefab = Frog("frogPrefab", animals.transform, Vector3.zero, false).gameObject;
        FrogHome frogHome = Home<FrogHome>("frog", frog, row, Animals.Frog);
        frogHome.frog = frog.gameObject;
        frogHome.eatType = 16;
        frogHome.matchProbability = 50f;
        frogHome.survivalObjectsMgr = animals.GetComponent<survivalObjectsMgr>();
        frogHome.objectProduceMgr = animals.GetComponent<objectProduceMgr>();
        frogHome.productMgr = animals.GetComponent<productMgr>();
        frog.frogHome = frogHome;
        Home<TuziHome>("tuzi", Animal<TuziAI>("Tuzi", animals.transform), row + North(5f), Animals.Tuzi).frog = frog.gameObject;
        Home<TuboshuHome>("tuboshu", Animal<TuboshuAI>("Tuboshu", animals.transform), row + North(10f), Animals.Tuboshu).frog = frog.gameObject;
        Home<SongshuHome>("songshu", Squirrel(animals.transform), row + North(15f), Animals.Songshu).frog = frog.gameObject;
        Home<HuangyouHome>("huangyou", Animal<HuangyouAI>("Huangyou", animals.transform), row + North(20f), Animals.Huangshulang);
        Home<PangxieHome>("pangxie", Animal<PangxieAI>("Pangxie", animals.transform), row + North(25f), Animals.Pangxie);
        Home<SijiaosheHome>("sijiaoshe", Animal<SijiaosheAI>("Sijiaoshe", animals.transform), row + North(30f), Animals.Sijiaoshe);
        Home<XieziHome>("xiezi", Animal<XieziAI>("Xiezi", animals.transform), row + North(35f), Animals.Xiezi);
        Home<XiyiHome>("xiyi", Animal<XiyiAI>("Xiyi", animals.transform), row + North(40f), Animals.Xiyi);
        Vector3 pond = row + new Vector3(-10f, 0f, 0f);
        door1.GetComponent<PeoplePlayer>().fishingEnter = FishPond(animals.transform, new Vector3(pond.x, 0f, pond.z));
    }

    /// <summary>
    /// A home of the kind at pos for the animal: the BaseHomeWupi with its home (a trigger 2
    /// across, named for its kind), shown, so that the animal is active at its home.
    /// </summary>
    private static T Home<T>(string kind, BaseAI animal, Vector3 pos, Animals type) where T : BaseHome
    {
        BaseHomeWupi wupi = Make(kind + "Home", typeof(BaseHomeWupi)).GetComponent<BaseHomeWupi>();
        wupi.gameObject.SetActive(false);
        GameObject home = Child(kind, wupi.transform, false);
        home.AddComponent<SpriteRenderer>();
        home.AddComponent<BoxCollider>().size = new Vector3(2f, 2f, 2f);
        home.GetComponent<BoxCollider>().isTrigger = true;
        T baseHome = home.AddComponent<T>();
        home.SetActive(true);
        wupi.home = home.transform;
        wupi.baseHome = baseHome;
        wupi.baseAI = animal;
        wupi.animal = type;
        Object.FindObjectOfType<Danger>().StartCoroutine(ShowHome(wupi, pos, kind));
        return baseHome;
    }

    /// <summary>
    /// Once the level is awake, the home shows and puts its animal at its place (a frog at rest
    /// stays where it is).
    /// </summary>
    private static IEnumerator ShowHome(BaseHomeWupi wupi, Vector3 pos, string kind)
    {
        yield return null;
        if (!wupi.baseAI.gameObject.activeSelf)
        {
            wupi.baseAI.transform.position = pos;
            wupi.baseAI.gameObject.SetActive(true);
        }
        wupi.BeShow(pos, 1f, kind, 0, true);
    }

    /// <summary>
    /// An animal of the world, hidden until its home puts it at its place: a sprite, a body 1
    /// across and its animator.
    /// </summary>
    private static T Animal<T>(string name, Transform parent) where T : BaseAI
    {
        GameObject go = Child(name, parent, false);
        go.AddComponent<SpriteRenderer>();
        go.AddComponent<BoxCollider>();
        T ai = go.AddComponent<T>();
        typeof(T).GetField("anim")?.SetValue(ai, go.AddComponent<Animator>());
        return ai;
    }

    /// <summary>
    /// A frog (its body tagged "Body", its shadow, a rigidbody for the triggers of water and home).
    /// </summary>
    private static FrogAI Frog(string name, Transform parent, Vector3 pos, bool active)
    {
        FrogAI frog = Animal<FrogAI>(name, parent);
        frog.transform.position = pos;
        frog.tag = "Body";
        frog.gameObject.AddComponent<Rigidbody>();
        frog.spriteRenders = new SpriteRenderer[] { frog.GetComponent<SpriteRenderer>() };
        frog.frogShadow = Art("frogShadow", frog.transform, true);
        frog.survivalObjectsMgr = parent.GetComponent<survivalObjectsMgr>();
        frog.gameObject.SetActive(active);
        return frog;
    }

    /// <summary>A squirrel, its body and shadow drawn apart, its warning circle and tree top.</summary>
    private static SongshuAI Squirrel(Transform parent)
    {
        SongshuAI squirrel = Animal<SongshuAI>("Songshu", parent);
        UnityEngine.Object.Destroy(squirrel.GetComponent<SpriteRenderer>());
        squirrel.songshuBody = Art("songshuBody", squirrel.transform, true).transform;
        squirrel.shadowSprite = Art("shadowBody", squirrel.transform, true);
        squirrel.shadowBody = squirrel.shadowSprite.transform;
        squirrel.yujingCircle = Child("yujingCircle", squirrel.transform, true).AddComponent<SphereCollider>();
        squirrel.treeTopTran = Child("treeTop", squirrel.transform, true).transform;
        return squirrel;
    }

    /// <summary>Water (a trigger named InRealWater, tagged "Water") at pos.</summary>
    private static GameObject Water(string name, Vector3 pos, Vector3 size)
    {
        GameObject water = Make(name);
        water.tag = Tags.Water;
        water.transform.position = pos;
        water.AddComponent<SpriteRenderer>();
        BoxCollider box = water.AddComponent<BoxCollider>();
        box.isTrigger = true;
        box.size = size;
        return water;
    }

    /// <summary>
    /// A pond round pos with two fish put in it, a plain one and a gold one 4 apart, and the
    /// fishing spot in its middle whose hook (tagged FishingTrigger) hangs 1.5 west of the plain
    /// fish, out of the gold one's reach.
    /// </summary>
    private static FishingEnter FishPond(Transform animals, Vector3 pos)
    {
        GameObject pond = Water("InRealWater", pos, new Vector3(10f, 10f, 2f));
        Fish(Wuping.FISH, animals, pos - new Vector3(2f, 0f, 0f));
        Fish(Wuping.FISH_GOLD, animals, pos + new Vector3(2f, 0f, 0f));
        GameObject spot = Child("fishingSpot", pond.transform, false);
        spot.AddComponent<BoxCollider>();
        spot.AddComponent<Rigidbody>();
        GameObject hook = Child("hook", spot.transform, true);
        hook.transform.localPosition = new Vector3(-3.5f, 0f, 0f);
        hook.tag = "FishingTrigger";
        hook.AddComponent<BoxCollider>().isTrigger = true;
        hook.AddComponent<FishCheck>();
        FishingEnter enter = spot.AddComponent<FishingEnter>();
        spot.SetActive(true);
        return enter;
    }

    private static void Fish(Wuping type, Transform animals, Vector3 pos)
    {
        GameObject go = Child(type == Wuping.FISH ? "Fish" : "FishGold", animals, false);
        go.transform.position = pos;
        go.AddComponent<SphereCollider>();
        go.AddComponent<CapsuleCollider>();
        FishAI fish = go.AddComponent<FishAI>();
        fish.fishType = type;
        fish.body = new SpriteRenderer[] { go.AddComponent<SpriteRenderer>() };
        fish.shadow = Art("shadow", go.transform, true);
        fish.smokeObj = Child("smokeObj", go.transform, false);
        go.SetActive(true);
        fish.EnterWater();
    }
}
