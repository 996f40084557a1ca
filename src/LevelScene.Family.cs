/*
 * Builds a family level: the story, talk and sound managers are added at once, and a coroutine on
 * StoryPlayer creates the companion Laola and her child Ran one frame later. Person creates both
 * hidden. Each gets its parts and a shared button panel, and a new LaolaManager binds the pair and
 * their blood boxes. Only then are the two set active, so their components start with every field
 * already filled. Ran's blood box is a copy of the HUD's npcBloodBox, so BuildHud must run before
 * BuildFamily.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static partial class LevelScene
{
    /// <summary>
    /// A family level's story managers, then, once the scene is awake (LaolaTalkEnity reads
    /// StoryPlayer as it is made), the companion Laola beside the player's start and her child Ran
    /// behind her, held by LaolaManager; on the HUD her buttons (hungRanBtn) and her requests.
    /// </summary>
    private static void BuildFamily(GameObject managers, GameObject door1, Transform canvas)
    {
        StoryPlayer story = managers.AddComponent<StoryPlayer>();
        managers.AddComponent<GameController>();
        managers.AddComponent<DeyeTalkManager>();
        // The companion's request to eat (9) is open.
        managers.AddComponent<ConversationManager>().chatInfo.okNum.Add("9");
        managers.AddComponent<AudioDataSoundController>().source = managers.AddComponent<AudioSource>();
        Placeholder.Fill(managers.AddComponent<EffectController>()).waterEffect.SetActive(false);
        managers.AddComponent<InteractionManager>().askText = GameScenes.Make<Text>("autoAsk", canvas, false);
        GameObject buttons = GameScenes.Make<RectTransform>("laolaButtons", canvas).gameObject;
        // Ran gets a copy of the HUD's blood box; Laola keeps the original, which LaolaManager
        // finds again below.
        NpcBloodBox ranBloodBox = Object.Instantiate(canvas.Find("npcBloodBox").gameObject, canvas).GetComponent<NpcBloodBox>();
        ranBloodBox.name = "ranBloodBox";
        story.StartCoroutine(Family(door1.transform.position, canvas, buttons, ranBloodBox));
    }

    private static IEnumerator Family(Vector3 start, Transform canvas, GameObject buttons, NpcBloodBox ranBloodBox)
    {
        yield return null;
        // Laola stands 2 east of the player's start and Ran 1 west, 3 apart along x.
        GameObject laolaObj = Person("laola", start + new Vector3(2f, 0f, 0f));
        LaolaTalkEnity talk = laolaObj.AddComponent<LaolaTalkEnity>();
        LaolaPlayer laola = laolaObj.AddComponent<LaolaPlayer>();
        laola.canMove = true;
        laola.buttons = buttons;
        laola.mousePoint = canvas.Find("mouse");
        laola.peopleSound = laolaObj.GetComponent<PeopleSound>();
        laola.peopleSound.walkSpeedNormal = Speed.PeopleLaolaSpeed;
        laola.shadow = Child("shadow", laolaObj.transform, true).AddComponent<SpriteRenderer>();
        laola.enterWaterFollower = Child("enterWaterFollower", laolaObj.transform, true);
        laola.carrySprite = Child("carry", laolaObj.transform, true).AddComponent<SpriteRenderer>();
        laola.carrySprite.enabled = false;
        laola.hungBabyTrigger = Child("hungBabyTrigger", null, true);
        laola.hungBabyTrigger.AddComponent<BoxCollider>().isTrigger = true;
        laola.hungBabyTrigger.AddComponent<LaolaHungBabyEnity>().buttons = buttons;

        GameObject ranObj = Person("ran", start + new Vector3(-1f, 0f, 0f));
        RanPlayer ran = ranObj.AddComponent<RanPlayer>();
        ran.buttons = buttons;
        ran.peopleSound = ranObj.GetComponent<PeopleSound>();
        ran.capsuleColl = ranObj.GetComponent<CharacterController>();
        // The follow point is a child of Laola, so Ran's blood target moves with her.
        ran.ranBloodTarget = Child("ranFollowPoint", laolaObj.transform, true).transform;
        Placeholder.Fill(ran);

        LaolaManager family = new GameObject("laolaManager").AddComponent<LaolaManager>();
        family.laolaPlayer = laola;
        family.ranPlayer = ran;
        family.laolaTalkEnity = talk;
        // The sprite is an empty one made here; the hungRanBtn tap passes this same object to
        // ToHungRan.
        family.ranSprite = new Sprite { name = "ranSprite" };
        family.laolaBloodBox = canvas.Find("npcBloodBox").GetComponent<NpcBloodBox>();
        family.ranBloodBox = ranBloodBox;
        // Both a null result from LoadPlaceData and a null list from ListFamilyHidePoints leave an
        // empty list, so hidePoints is never null.
        family.hidePoints = PlaceUtil.LoadPlaceData(GameData.gameLevel)?.ListFamilyHidePoints() ?? new List<Vector3>();
        // The lambda captures laola and family and reads ranSprite only when the button is tapped.
        Button("hungRanBtn", buttons.transform, () => laola.ToHungRan(family.ranSprite), true);

        // They are activated last, once LaolaManager holds both of them.
        laolaObj.SetActive(true);
        ranObj.SetActive(true);
    }

    /// <summary>
    /// One of the family, hidden until made: its body, collider, animator (standing) and walking.
    /// </summary>
    private static GameObject Person(string name, Vector3 pos)
    {
        GameObject person = new GameObject(name);
        // Components added to an inactive object do not run Awake until it is activated, so the
        // position and fields set by callers are in place first.
        person.SetActive(false);
        person.transform.position = pos;
        person.AddComponent<SpriteRenderer>();
        person.AddComponent<CharacterController>();
        person.AddComponent<Rigidbody>();
        person.AddComponent<Animator>().Play("stand");
        PeopleSound sound = person.AddComponent<PeopleSound>();
        // She stands on the island's ground.
        sound.isInBottom = true;
        Placeholder.Fill(sound);
        return person;
    }
}
