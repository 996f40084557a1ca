/*
 * Builds the player side of the level. First come the scene managers and the HUD. Next the player
 * is set up on door1 and the camera, both under a "people" parent turned 90° about x. Last come
 * the tools in hand and the signs that throws leave in the world. SceneManager, CameraMove and
 * PlayerController all point at door1, and ProjectData keeps the camera.
 */
using System.Runtime.CompilerServices;
using PathologicalGames;
using UnityEngine;

public static partial class LevelScene
{
    /// <summary>
    /// The player on door1 and the camera, under one parent turned so that their plane (x, y) is
    /// the island's ground (x, z); the player's throws and tools, the hit signs of throws, and the
    /// managers that they reach. The HUD is built first: the tools wake after the joystick.
    /// </summary>
    private static void BuildPlayer(GameObject managers, GameObject door1, Transform canvas)
    {
        // SceneManager.player is door1 itself, the same object that receives the player components
        // below.
        managers.AddComponent<SceneManager>().player = door1;
        managers.AddComponent<GuideManager>();
        managers.AddComponent<StageManager>();
        managers.AddComponent<LayerManager>();
        managers.AddComponent<SureOrNotManager>();
        Placeholder.Fill(managers.AddComponent<DialogManager>());
        AreaManager areas = managers.AddComponent<AreaManager>();
        // The current area and the nearest area both start as one new Area object.
        areas.currentArea = Make("area", typeof(Area)).GetComponent<Area>();
        areas.nearestArea = areas.currentArea.gameObject;

        // The HUD is built before door1 gets any player components and before BuildTools runs.
        BuildHud(managers, canvas);

        GameObject people = Make("people");
        // Euler(90, 0, 0) turns local y into world z, so a local step of (0, 1, 0) ends at world
        // (0, 0, 1). This makes the player's plane lie on the ground.
        people.transform.localRotation = Quaternion.Euler(90f, 0f, 0f);
        // Passing true keeps door1's world position; its local position is recomputed under the
        // turned parent.
        door1.transform.SetParent(people.transform, true);
        door1.AddComponent<SpriteRenderer>();
        PeoplePlayer player = door1.AddComponent<PeoplePlayer>();
        player.speed = 1f;
        player.canMove = true;
        door1.AddComponent<PlayerController>();
        PeopleActionTail tail = door1.AddComponent<PeopleActionTail>();
        // Each of the four throw kinds is a child of door1 with a one-piece cloth array. Only the
        // arrow also gets a hidden pointer.
        tail.throwStone = Part<ThrowStone>("throwStone", door1.transform);
        tail.throwStone.cloth = Cloth(tail.throwStone.transform);
        tail.throwZuzi = Part<ThrowZuzi>("throwZuzi", door1.transform);
        tail.throwZuzi.cloth = Cloth(tail.throwZuzi.transform);
        tail.throwArrow = Part<ThrowArrow>("throwArrow", door1.transform);
        tail.throwArrow.cloth = Cloth(tail.throwArrow.transform);
        tail.throwArrow.arrowPointer = Child("arrowPointer", tail.throwArrow.transform, false);
        tail.throwBaozhu = Part<ThrowBaozhu>("throwBaozhu", door1.transform);
        tail.throwBaozhu.cloth = Cloth(tail.throwBaozhu.transform);

        Camera camera = Camera.main;
        // Passing false keeps the camera's local values, so the next line sets its place relative
        // to the parent.
        camera.transform.SetParent(people.transform, false);
        // A local offset of (0, 0, −10) becomes world (0, 10, 0) under the turn, which puts the
        // camera 10 above door1 as it stands now.
        camera.transform.localPosition = door1.transform.localPosition + new Vector3(0f, 0f, -10f);
        camera.gameObject.AddComponent<CameraMove>().player = door1.transform;
        camera.gameObject.AddComponent<CameraManager>().mainCamera = camera;
        ProjectData.camera = camera;

        BuildTools(door1);
        BuildThrowSigns();
    }

    /// <summary>The tools in hand: each tool, the torch's fire and the tools' pool.</summary>
    private static void BuildTools(GameObject door1)
    {
        GameObject tools = Child("tools", door1.transform, true);
        // poolName is set before the pool is added, so PoolManager registers it as "ToolPools".
        SpawnPool pool = Child("ToolPools", tools.transform, true).AddComponent<SpawnPool>();
        pool.poolName = "ToolPools";
        PoolManager.Pools.Add(pool);
        ToolHuoba huoba = Part<ToolHuoba>("toolHuoba", tools.transform);
        // Only the torch gets a fire controller.
        huoba.gameObject.AddComponent<MoleMole.FireCtrl>();
        ToolStone stone = Part<ToolStone>("toolStone", tools.transform);
        ToolZuzi zuzi = Part<ToolZuzi>("toolZuzi", tools.transform);
        ToolGong gong = Part<ToolGong>("toolGong", tools.transform);
        ToolBaozhu baozhu = Part<ToolBaozhu>("toolBaozhu", tools.transform);
        ToolFish fish = Part<ToolFish>("toolFish", tools.transform);
        // ToolManager is given all six tools made above.
        ToolManager manager = tools.AddComponent<ToolManager>();
        manager.toolHuoba = huoba;
        manager.toolStone = stone;
        manager.toolZuzi = zuzi;
        manager.toolGong = gong;
        manager.toolBaozhu = baozhu;
        manager.toolFish = fish;
    }

    /// <summary>The signs of a throw in the world: stones, zuzis and arrows, splash, blood, miss and the blood box.</summary>
    private static void BuildThrowSigns()
    {
        ThrowManager signs = Make("throwSigns", typeof(ThrowManager)).GetComponent<ThrowManager>();
        Transform parent = signs.transform;
        // Every kind of thrown object gets two hidden sprites, and the manager holds them as
        // arrays.
        signs.stones = new Transform[] { Sign("stone0", parent), Sign("stone1", parent) };
        signs.zuzis = new Transform[] { Sign("zuzi0", parent), Sign("zuzi1", parent) };
        signs.arrows = new Transform[] { Sign("arrow0", parent), Sign("arrow1", parent) };
        signs.partTran = Child("partTran", parent, true).transform;
        Child("splash0", signs.partTran, true).AddComponent<ParticleSystem>();
        Child("splash1", signs.partTran, true).AddComponent<ParticleSystem>();
        // Two AudioSources on one object give the splash and the throw-down sounds separate
        // players.
        signs.waterSlashSource = parent.gameObject.AddComponent<AudioSource>();
        signs.throwDownSouce = parent.gameObject.AddComponent<AudioSource>();
        signs.throwDownTran = Child("throwDownTran", parent, true).transform;
        // The blood container starts hidden while its three sprites are active, so all three
        // appear together when the container is shown. The blood box is built the same way.
        signs.bloodsTran = Child("bloods", parent, false).transform;
        signs.bloods = new SpriteRenderer[3];
        for (int i = 0; i < signs.bloods.Length; i++)
        {
            signs.bloods[i] = Child("blood" + i, signs.bloodsTran, true).AddComponent<SpriteRenderer>();
        }
        signs.missObj = Sign("miss", parent);
        signs.bloodBoxTran = Child("bloodBox", parent, false).transform;
        signs.bloodBoxBack = Child("bloodBoxBack", signs.bloodBoxTran, true).AddComponent<SpriteRenderer>();
        signs.bloodBoxFront = Child("bloodBoxFront", signs.bloodBoxTran, true).AddComponent<SpriteRenderer>();
    }

    /// <summary>A hidden thing of the world.</summary>
    private static Transform Sign(string name, Transform parent)
    {
        // A sign starts inactive, with a SpriteRenderer, and the method returns its Transform for
        // the callers' arrays.
        GameObject sign = Child(name, parent, false);
        sign.AddComponent<SpriteRenderer>();
        return sign.transform;
    }

    /// <summary>A shown child object with a component of type T.</summary>
    private static T Part<T>(string name, Transform parent) where T : Component
    {
        return Child(name, parent, true).AddComponent<T>();
    }

    /// <summary>A throwing kind's piece in hand, hidden.</summary>
    private static GameObject[] Cloth(Transform parent)
    {
        // Returns an array of one hidden "cloth" sprite under the throw.
        return new GameObject[] { Sign("cloth", parent).gameObject };
    }
}
