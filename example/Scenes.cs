// The example's scenes: what the Unity editor would hold, built in code. Not part of the game's scripts.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each scene is a builder that Host.Load runs after removing every object of the previous scene.
/// Objects join Host.objects as they are made, so each component's Awake runs while the builder is
/// still going.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        Host.scenes["_Scene_0"] = () => new GameObject("Menu").AddComponent<menuManager>();
        Host.scenes["_Scene_1"] = Level;
        // _Scene_2 builds nothing, so after loading it the scene holds no objects and the screen
        // shows only its name.
        Host.scenes["_Scene_2"] = () => { };
    }

    // A box that is seen and touched: position (x, y), size (w, h).
    static GameObject Block(string name, string tag, float x, float y, float w, float h)
    {
        GameObject o = new GameObject(name);
        o.tag = tag;
        o.transform.position = new Vector3(x, y, 0);
        // The scale is the box's size, which triggers and OverlapSphere treat as position ±
        // scale/2. The Floor at y −5 with height 10 spans y −10 to 0, and Scrooge at y 5 with
        // height 10 has his bottom on y 0, which already counts as touching.
        o.transform.lossyScale = new Vector3(w, h, 1);
        o.AddComponent<MeshRenderer>();
        o.AddComponent<Collider>();
        return o;
    }

    /// <summary>
    /// PH_Obj is added and its grav set before T, so T's Awake already finds it with that grav;
    /// PH_Obj's own Awake runs before grav is assigned.
    /// </summary>
    static T Add<T>(GameObject o, PE_Grav grav) where T : Component, new()
    {
        o.AddComponent<PH_Obj>().grav = grav;
        return o.AddComponent<T>();
    }

    /// <summary>
    /// With the renderer off, the object leaves the screen listing and gets no OnBecameInvisible;
    /// with the collider off, Host.Colliders skips it, so it meets nothing in triggers or
    /// OverlapSphere.
    /// </summary>
    static void Hide(GameObject o)
    {
        o.renderer.enabled = false;
        o.collider.enabled = false;
    }

    // One small level: two camera levels joined by a LevelMover.
    static void Level()
    {
        GameObject cam = new GameObject("Main Camera");
        Camera camera = cam.AddComponent<Camera>();
        // With the stub's 16:9 aspect the view reaches 60 × 16/9 ≈ 106.7 to each side and 60 up
        // and down, so from x 100 it sees x −6.7 to 206.7, widened by half of each object's width.
        camera.orthographicSize = 60;
        // CameraMove writes levels[level − 1] to the position in each Update, so the next line
        // only holds until the first frame's Update.
        cam.AddComponent<CameraMove>().levels = new[] { new Vector3(100, 50, -10), new Vector3(410, 50, -10) };
        cam.transform.position = new Vector3(100, 50, -10);
        new GameObject("Audio Listener").AddComponent<audioCamFollow>();
        foreach (string name in new[] { "Lives", "Score", "Health", "Time" })
            new GameObject(name).AddComponent<Text>();
        GameObject.Find("Time").AddComponent<TimeScript>();

        GameObject scrooge = Block("Scrooge", "PlayerCont", 10, 5, 6, 10);
        Player player = Add<Player>(scrooge, PE_Grav.constant);
        player.speed = 30;
        player.jumpSpeed = 150;
        player.jumpStartSpeed = 100;
        player.maxJumpFrames = 20;
        player.maxPogoFrames = 10;
        player.spawn = new Vector3(10, 5, 0);
        player.left = new Material("left");
        player.right = new Material("right");
        player.pogoLeft = new Material("pogoLeft");
        player.pogoRight = new Material("pogoRight");
        scrooge.renderer.material = player.right;

        // Camera level 1: x from 0 to 210.
        Block("Floor", "Background", 100, -5, 220, 10);
        Block("Wall", "Background", -5, 50, 10, 100);
        Add<CoinManager>(Block("Coin", "Item", 122, 30, 4, 4), PE_Grav.constant);
        Add<GemManager>(Block("Gem", "Item", 45, 3, 6, 6), PE_Grav.constant);
        Block("Vine", "Climb", 70, 45, 4, 60);
        Add<StoneStrike>(Block("Stone", "Strike", 100, 4, 8, 8), PE_Grav.none);
        Add<StoneStrike>(Block("Upper Stone", "Strike", 100, 12, 8, 8), PE_Grav.none);
        // The template leaves the scene before its components go on: it gets no frame messages, is
        // neither drawn nor touched, and its PH_Obj and GemManager get no Awake; only the copies
        // Host.Instantiate makes from it for ChestManager.itemDrop do.
        GameObject drop = Block("Chest Gem", "Item", 0, 0, 6, 6);
        Host.objects.Remove(drop);
        Add<GemManager>(drop, PE_Grav.constant).value = 500;
        Block("Chest", "ItemContain", 110, 5, 10, 10).AddComponent<ChestManager>().itemDrop = drop;
        SquidManager squid = Add<SquidManager>(Block("Squid", "Harmful", 140, 24, 8, 8), PE_Grav.none);
        squid.bottomright = 8;
        squid.topleft = 40;
        Block("Ledge", "Background", 175, 18, 20, 4);
        Add<KeyManager>(Block("Key", "Item", 175, 24, 4, 4), PE_Grav.constant);
        Block("KeyWall", "Background", 200, 50, 6, 100);
        LevelMover mover = Block("Level Mover", "CamTrig", 207, 10, 4, 20).AddComponent<LevelMover>();
        mover.PlayerScrollTo = new Vector3(312, 5, 0);

        // Camera level 2: x from 300 to 510.
        Block("Floor 2", "Background", 360, -5, 120, 10);
        Block("Wall 2", "Background", 300, 50, 10, 100);
        Block("Spikes", "HarmfulStationary", 340, 6, 6, 12);
        Block("Ledge 2", "Background", 360, 16, 20, 4);
        Add<controllerManager>(Block("Controller", "Item", 360, 22, 4, 4), PE_Grav.constant);
        Block("UndergroundWall", "Background", 385, 50, 6, 100);
        paltKeyManager platformKey = Add<paltKeyManager>(Block("Platform Key", "Item", 405, 2, 4, 4), PE_Grav.none);
        platformKey.platA = "Platform A";
        platformKey.platB = "Platform B";
        Hide(Block("Platform A", "BackPlatform", 425, -5, 10, 10));
        Hide(Block("Platform B", "BackPlatform", 435, -5, 10, 10));
        Block("Death Zone", "Untagged", 455, -30, 70, 20).AddComponent<DeathZone>();
        Block("Floor 3", "Background", 450, -5, 20, 10);
        PlatformMove platform = Add<PlatformMove>(Block("Moving Platform", "BackPlatform", 468, -5, 12, 10), PE_Grav.none);
        platform.left = new Vector3(468, -5, 0);
        platform.right = new Vector3(482, -5, 0);
        Block("Floor 4", "Background", 500, -5, 20, 10);
        Add<finalItem>(Block("Final Item", "Item", 500, 3, 6, 6), PE_Grav.constant);

        // Last: PH_Obj.FixedUpdate must place each object before PH_Engine.FixedUpdate reads it.
        new GameObject("Physics").AddComponent<PH_Engine>().grav = new Vector3(0, -300, 0);
    }
}
