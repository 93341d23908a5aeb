// The game's scenes, built in code as Unity would load them (Unity can't be had here): build index
// 0 is the menu and every level's build index is its level number, 1 to 20. Only what the scripts
// look up or are handed is built, with the fields that Unity's inspector would set.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityStandardAssets.Effects;

/// <summary>
/// Builds each scene in code as a tree of GameObjects and keeps every object it makes in Named, so
/// Program can find objects and tap buttons by name. Register fills Host.Scenes with Menu at index
/// 0 and a Level call for each index from 1 to 20. Both builders clear Named first, so a name
/// always refers to the scene built last. Menu wires its buttons to MenuManager methods and gives
/// GameManager each level's number and prime key. Level builds the bike, HUD, panels, checkpoints
/// and finish, then Obstacles adds the moving obstacles and effects, all linked to LevelTwoManager
/// and AccordController.
/// </summary>
public static class Scenes
{
    /// <summary>The primes whose fourth powers are the levels' keys: level n's key is Primes[n - 1]^4.</summary>
    public static readonly int[] Primes = { 2, 3, 5, 7, 11, 13, 17, 19, 23, 29, 31, 37, 41, 43, 47, 53, 59, 61, 67, 71, 73 };

    /// <summary>The objects of the scene last built that the host drives, by name.</summary>
    public static readonly Dictionary<string, GameObject> Named = new Dictionary<string, GameObject>();

    /// <summary>
    /// The prime is multiplied by itself four times, so Key(1) = 2^4 = 16, Key(2) = 81 and Key(20)
    /// = 71^4 = 25,411,681, which still fits in an int. The level must be 1 or more, since Key(0)
    /// reads Primes[-1] and throws IndexOutOfRangeException.
    /// </summary>
    public static int Key(int level) => Primes[level - 1] * Primes[level - 1] * Primes[level - 1] * Primes[level - 1];

    /// <summary>
    /// Levels fall into worlds of eight: 1 to 8 give 1, 9 to 16 give 2, and anything above 16 gives
    /// 3. This matches the Jungle, Coal and Desert panels that Menu builds.
    /// </summary>
    public static int World(int level) => level <= 8 ? 1 : level <= 16 ? 2 : 3;

    public static void Register()
    {
        // Menu is stored as a delegate and not run here; nothing is built until the host invokes
        // the entry.
        Host.Scenes[0] = Menu;
        for (int n = 1; n <= 20; n++)
        {
            // The copy is needed because a for loop shares one n across all iterations. Without
            // it, every lambda would read n after the loop, which is 21, and each index would call
            // Level(21), which throws on Primes[21].
            int level = n;
            Host.Scenes[level] = () => Level(level);
        }
    }

    /// <summary>A tap on the named button.</summary>
    public static void Tap(string name) => Named[name].GetComponent<Button>().onClick.Invoke();

    static GameObject Make(string name, GameObject parent = null, string tag = null, bool active = true)
    {
        var go = new GameObject(name);
        // Passing false for worldPositionStays keeps the new object's default local pose, so it
        // lands on its parent's position and rotation rather than at the world origin.
        if (parent != null) go.transform.SetParent(parent.transform, false);
        if (tag != null) go.tag = tag;
        go.SetActive(active);
        // A later object with the same name replaces the earlier one in Named, and the object is
        // deactivated only after it is parented and tagged.
        Named[name] = go;
        return go;
    }

    /// <summary>
    /// Objects made with a world position never get a parent, so the position set here is also
    /// their local position.
    /// </summary>
    static GameObject Make(string name, Vector3 position)
    {
        GameObject go = Make(name);
        go.transform.position = position;
        return go;
    }

    static Button MakeButton(string name, GameObject parent, UnityAction onTap = null)
    {
        Button button = Make(name, parent).AddComponent<Button>();
        // Without onTap the button has no listener yet; level buttons get their LevelTap listener
        // from KeysAndAchievements in its Start.
        if (onTap != null) button.onClick.AddListener(onTap);
        return button;
    }

    static Text MakeText(string name, GameObject parent, bool active = true) => Make(name, parent, null, active).AddComponent<Text>();

    static Animator MakeAnimator(string name, GameObject parent, string tag = null, bool active = true) =>
        Make(name, parent, tag, active).AddComponent<Animator>();

    // ---------------------------------------------------------------- Menu (build index 0)

    public static void Menu()
    {
        // Clearing first removes every name from the previous scene, such as Go, so Tap on such a
        // name throws KeyNotFoundException.
        Named.Clear();
        GameObject cam = Make("Main Camera", new Vector3(0, 1, -10));
        cam.tag = "MainCamera";
        cam.AddComponent<Camera>();
        // The menu spot repeats the camera's start position, while the world spot at (0, 6, -4) is
        // tilted 30 degrees about x. MenuManager receives the first as cameraOriginalTransform and
        // the second as cmTransform.
        GameObject menuSpot = Make("Camera Menu Spot", new Vector3(0, 1, -10));
        GameObject worldSpot = Make("Camera World Spot", new Vector3(0, 6, -4));
        worldSpot.transform.rotation = Quaternion.Euler(30, 0, 0);

        GameObject music = Make("Music");
        music.AddComponent<AudioSource>();
        music.AddComponent<AudioScript>();
        Make("Sprite Saver").AddComponent<Sprite_Saver>();

        GameObject managerObject = Make("Menu Manager");
        managerObject.AddComponent<ScrollRect>();
        MenuManager menu = managerObject.AddComponent<MenuManager>();
        menu.cameraOriginalTransform = menuSpot.transform;
        menu.cmTransform = worldSpot.transform;
        menu._clickSound = Make("Click Sound").AddComponent<AudioSource>();

        GameObject canvas = Make("Menu Canvas");
        menu.cashText = MakeText("Cash", canvas);
        menu.cashTextStore = MakeText("Store Cash", canvas);
        menu.VersionNo = MakeText("Version", canvas);
        // Each listener is the MenuManager method itself, so Tap("Start") calls CameraLerp and
        // Tap("Jungle") calls LevelSelectJingle directly.
        menu.strButton = MakeButton("Start", canvas, menu.CameraLerp);
        // The Animator goes on the button's own object, and MenuManager keeps the Animator rather
        // than the Button.
        menu.ButtonOneAnimator = MakeButton("Jungle", canvas, menu.LevelSelectJingle).gameObject.AddComponent<Animator>();
        menu.ButtonTwoAnimator = MakeButton("Coal", canvas, menu.LevelSelectCoal).gameObject.AddComponent<Animator>();
        menu.ButtonTHree = MakeButton("Desert", canvas, menu.LevelSelectDesert).gameObject.AddComponent<Animator>();
        menu.topPannel = MakeAnimator("Top Panel", canvas);
        menu.bottomPannel = MakeAnimator("Bottom Panel", canvas);
        menu.backPannel = MakeAnimator("World Select Panel", canvas);
        MakeButton("Back", menu.backPannel.gameObject, menu.BackMenu);
        menu.levelSelectPannel = Make("Level Select Panel", canvas);
        menu.UIPannel = MakeAnimator("UI Panel", canvas).gameObject;

        // Jungle gets levels 1 to 8, Coal 9 to 16 and Desert only 17 to 20. The out argument hands
        // MenuManager each holder's RectTransform.
        menu.exprHorzPannel = LevelPanel("Jungle Levels", "lvls", 1, 8, canvas, out menu._HorzPannel);
        menu.exprHorzPannel_C = LevelPanel("Coal Levels", "lvls1", 9, 8, canvas, out menu._HorzPannel2);
        menu.exprHorzPannel_D = LevelPanel("Desert Levels", "lvls2", 17, 4, canvas, out menu._HorzPannel3);

        MakeButton("Cash Button", canvas, menu.CashPannelCLick);
        MakeButton("Cash Back", canvas, menu.CashPannelBack);
        menu.cashPannelBG = Make("Cash Panel BG", canvas, null, false);
        menu.cashPannelBG_start = Make("Start Panel BG", canvas);
        menu.RemoveAdsDulImag = Make("Remove Ads", canvas);
        menu.TweenInsufficient = Make("Insufficient Popup", canvas).AddComponent<TweenPosition>();
        // The chained assignment sets localPosition first and then copies the same (0, -1000, 0)
        // into from, so the popup starts at its tween's from point.
        menu.TweenInsufficient.from = menu.TweenInsufficient.transform.localPosition = new Vector3(0, -1000, 0);
        MakeButton("Insufficient Cross", menu.TweenInsufficient.gameObject, menu.InsufficientCross);

        menu.exitAnim = MakeAnimator("Exit Panel", canvas);
        MakeButton("Exit", canvas, menu.ExitTap);
        MakeButton("No", menu.exitAnim.gameObject, menu.NoTap);
        // Yes gets no onTap; anything it does on a tap comes from CompleteExitScript on the same
        // object.
        MakeButton("Yes", menu.exitAnim.gameObject).gameObject.AddComponent<CompleteExitScript>();
        menu._gameInfo = MakeAnimator("Game Info", canvas);
        MakeButton("Info", canvas, menu.GameInfoTap);
        MakeButton("Info Back", menu._gameInfo.gameObject, menu.GameInfoBack);
        MakeButton("Achievements", canvas, menu.showMyAchievement);
        MakeButton("Promo One", canvas, menu.ImageOneUrl);
        MakeButton("Promo Two", canvas, menu.ImageTwoUrl);
        MakeButton("More Games", canvas, menu.MoreGamesURL);
        MakeButton("Privacy Policy", canvas, menu.PrivacyPolicyURL);

        menu._worldTwoObject = WorldObject("World Two", canvas);
        menu._worldThreeObject = WorldObject("World Three", canvas);
        // The unlock buttons are made under their world objects, next to each world's visible Lock
        // and Price and its hidden Open child.
        MakeButton("Unlock World Two", menu._worldTwoObject, menu.WorldTwoUnlock);
        MakeButton("Unlock World Three", menu._worldThreeObject, menu.worldThreeUnlock);

        menu.UnlockAllMode_Hide = Make("Unlock All Modes Item", canvas);
        menu.DoubleCash_Hide = Make("Double Cash Owned", canvas, null, false);
        menu.UnlockFullGame_Hide = Make("Full Game Owned", canvas, null, false);

        GameManager game = Make("Game Manager").AddComponent<GameManager>();
        game.levelButtons = new GameObject[20];
        game.buttonHolders = new GameObject[3];
        game.levels = new int[20];
        game.primeLevelKeys = new int[20];
        // levels and primeLevelKeys are parallel arrays indexed from 0: slot n - 1 holds level n
        // and its key. For example, slot 0 holds 1 and 16, and slot 1 holds 2 and 81.
        for (int n = 1; n <= 20; n++)
        {
            game.levels[n - 1] = n;
            game.primeLevelKeys[n - 1] = Key(n);
        }
        // GameManager is handed the same two Text objects as MenuManager, so both write to one
        // cash display.
        game.cashText = menu.cashText;
        game.cashTextStore = menu.cashTextStore;
    }

    static Animator LevelPanel(string name, string holderTag, int first, int count, GameObject canvas, out RectTransform scroll)
    {
        Animator panel = MakeAnimator(name, canvas);
        // The holder is both named and tagged with holderTag (lvls, lvls1 or lvls2), and its
        // RectTransform goes out as the panel's scroll content.
        GameObject holder = Make(holderTag, panel.gameObject, holderTag);
        scroll = holder.AddComponent<RectTransform>();
        // Button names carry the global level number; for example, first = 17 and count = 4 give
        // Level 17 to Level 20. The three ranges don't overlap, so Tap can reach any level button
        // by name.
        for (int n = first; n < first + count; n++)
        {
            MakeButton("Level " + n, holder).gameObject.AddComponent<KeysAndAchievements>();
        }
        return panel;
    }

    static GameObject WorldObject(string name, GameObject canvas)
    {
        GameObject world = Make(name, canvas);
        Make(name + " Lock", world);
        Make(name + " Price", world);
        Make(name + " Open", world, null, false);
        return world;
    }

    // ---------------------------------------------------------------- Levels (build index = level)

    public static void Level(int level)
    {
        Named.Clear();
        int world = World(level);
        // The marker carries the level in its position and the world in its rotation. Level 1
        // gives (1, 51, 3) and a 1-degree x rotation, and Program reads position.x back as the
        // level number. Its z reads Primes[level], one past the key's prime, so level 20 needs the
        // array's 21st entry.
        GameObject marker = Make("Level Marker", new Vector3(level, 50 + level, Primes[level]));
        marker.tag = "currentLevel";
        marker.transform.rotation = Quaternion.Euler(world, 0, 0);
        // The Start Point, tagged TMZ, at (0, 1, 0) is where the live bike is built.
        GameObject start = Make("Start Point", new Vector3(0, 1, 0));
        start.tag = "TMZ";

        GameObject cam = Make("Main Camera", new Vector3(0, 10, -2));
        cam.tag = "MainCamera";
        cam.AddComponent<Camera>();
        SmoothFollow follow = cam.AddComponent<SmoothFollow>();
        follow.heightDamping = 2f;
        follow.rotationDamping = 3f;
        Make("Camera Shake", cam).AddComponent<CameraShake>();

        // AccordController is added before any bike exists, so its wheel and body fields stay
        // unset until a bike is wired to it through AssignWheelParameters.
        GameObject input = Make("Input Manager", null, "InputManager");
        input.AddComponent<AccordController>();
        // Two bikes are built. The first, at the origin, goes through Host.Prefab, and what that
        // returns becomes the manager's resetGameObjectInstance. The second, at the Start Point,
        // is the one in play. Because Make overwrites names, Named's Motorcycle, wheels and Body
        // entries all belong to the second bike.
        GameObject prefab = Host.Prefab(Bike(Vector3.zero));
        Bike(start.transform.position);

        // One Panel BG object is shared as PannelBG by the Go button, the level manager,
        // FinishScript and, in world 2, FinishTrigMine.
        GameObject panelBG = Make("Panel BG");
        GameObject canvas = Make("Canvas", null, "Canvas");
        // The HUD, Controls and Progress objects start hidden; the timer, lives, pause button and
        // checkpoint icon live under the HUD.
        GameObject hud = Make("HUD", canvas, null, false);
        MakeText("Timer", hud).gameObject.AddComponent<TimerScript>();
        // The Text starts at 3 to match LifeScript's default lives; the LifeScript is then added
        // to the same object through Named, because MakeText returned only the Text.
        MakeText("Lives", hud).text = "3";
        Named["Lives"].AddComponent<LifeScript>();
        Image checkpointIcon = Make("Checkpoint Icon", hud).AddComponent<Image>();
        Make("Controls", canvas, null, false);
        GameObject progress = Make("Progress", canvas, null, false);
        Make("Progress Bar", progress);
        GameObject map = Make("Map", progress);
        GameObject track = Make("Track", map);
        Make("Start Flag", track).AddComponent<RectTransform>();
        RectTransform bikerIcon = Make("Biker Icon", track).AddComponent<RectTransform>();
        bikerIcon.anchoredPosition = new Vector2(-278, 19.3f);
        MiniMapScript miniMap = progress.AddComponent<MiniMapScript>();
        miniMap.BikerUI = bikerIcon.gameObject;
        miniMap.normalizationfactor = 1f;

        Animator pauseMenu = MakeAnimator("Pause Menu", canvas, "PauseMenu");
        pauseMenu.gameObject.AddComponent<AnimationEvent>();
        // The Pause button only sets the pause bool on the pause menu's Animator, which the lambda
        // captures from this call.
        MakeButton("Pause", hud, () => pauseMenu.SetBool("pause", true));
        MakeButton("Continue", pauseMenu.gameObject).gameObject.AddComponent<ContinuScript>();

        GameObject taskCanvas = Make("Task Canvas");
        GameObject goals = Make("Goals Panel", taskCanvas);
        // Go sits on the Goals Panel of the task canvas; the Retry button's CloseGoalsScript and
        // the level manager are handed that same canvas.
        GoButtonScript go = MakeButton("Go", goals).gameObject.AddComponent<GoButtonScript>();
        go.disablePannel = new GameObject[3];
        go.PannelBG = panelBG;

        MakeAnimator("Crashed Panel", canvas, "CPAN");
        // Retry is made under the Crashed Panel, which is found through Named because MakeAnimator
        // returned its Animator.
        MakeButton("Retry", Named["Crashed Panel"]).gameObject.AddComponent<CloseGoalsScript>().CanvasTask = taskCanvas;

        GameObject results = MakeAnimator("Results", canvas, "LVC").gameObject;
        // The inner Make runs first, so Stars Panel is made under Results and Stars under Stars
        // Panel.
        GameObject stars = Make("Stars", Make("Stars Panel", results));
        // Four stars, Star 0 to Star 3, are built, each in its own slot and inactive. Program
        // waits up to 3000 frames for Star 1 to become active after the finish.
        for (int i = 0; i < 4; i++)
        {
            MakeAnimator("Star " + i, Make("Star Slot " + i, stars), null, false);
        }
        MakeText("Life Bonus", results).gameObject.AddComponent<LevelCompleteBonus>();
        MakeText("Star Bonus", results).gameObject.AddComponent<AchieveMentBonus>();
        MakeText("Total Bonus", results).gameObject.AddComponent<TotalBonus>();
        // The Animators go onto the three counter objects after their counters, reached through
        // Named.
        foreach (string bonus in new[] { "Life Bonus", "Star Bonus", "Total Bonus" }) Named[bonus].AddComponent<Animator>();
        MakeText("Stunt Bonus", results).gameObject.AddComponent<StuntBonus>();
        MakeText("Time Taken", results).gameObject.AddComponent<TimeTaken>();
        Make("Tips Panel", canvas, null, false);
        Make("Offer Panel", canvas, null, false);
        Make("Loading Panel", canvas, null, false);

        Make("UI Manager", null, "UMG").AddComponent<UIManager>();

        // The level manager gets the prefab bike to respawn from, the input manager object holding
        // the AccordController, and the shared panel and task canvas.
        LevelTwoManager manager = Make("Level Manager").AddComponent<LevelTwoManager>();
        manager.resetGameObjectInstance = prefab;
        manager.inputMangerInstance = input;
        manager.checkpoints = new Transform[2];
        manager.PannelBG = panelBG;
        manager.TaskCanvash = taskCanvas;

        // The two checkpoints stand at x = 100 and x = 200 and share the HUD icon and one green
        // sprite; each points back to the manager through lvlinstance.
        Sprite green = new Sprite("Checkpoint Green");
        for (int i = 0; i < 2; i++)
        {
            var checkpoint = Make("Checkpoint " + i, new Vector3(100 + 100 * i, 1, 0)).AddComponent<levleTwoCheckpointIntegration>();
            checkpoint.gameObject.AddComponent<BoxCollider>();
            checkpoint.lvlinstance = manager;
            checkpoint.changIMG = checkpointIcon;
            checkpoint.greenIMG = green;
        }

        // The finish stands at x = 300. In world 2 (levels 9 to 16), this object gets
        // FinishTrigMine with seven blast systems, and FinishScript moves to a separate Finish
        // Score object at the origin. Named["Finish"] still names this trigger, so in world 2
        // Reach("Finish") reaches the FinishTrigMine object rather than FinishScript.
        GameObject finish = Make("Finish", new Vector3(300, 1, 0));
        finish.AddComponent<BoxCollider>();
        if (world == 2)
        {
            FinishTrigMine mine = finish.AddComponent<FinishTrigMine>();
            mine.psystems = new ParticleSystem[7];
            for (int i = 0; i < 7; i++) mine.psystems[i] = Make("Mine Blast " + i, finish).AddComponent<ParticleSystem>();
            mine.disablePannel = new GameObject[3];
            mine.PannelBG = panelBG;
            finish = Make("Finish Score");
        }
        FinishScript score = finish.AddComponent<FinishScript>();
        // The fireworks are made under whichever object holds FinishScript.
        score.psystemsEnd = new[] { Make("Fireworks", finish).AddComponent<ParticleSystem>() };
        score.disablePannel = new GameObject[3];
        score.PannelBG = panelBG;
        score._curLevel = marker;

        Obstacles(manager, input);
    }

    /// <summary>
    /// A bike: rear wheel, chassis with the body at child 1/0 (wheel models, rider, rider's animation
    /// under it), front wheel.
    /// </summary>
    static GameObject Bike(Vector3 at)
    {
        GameObject bike = Make("Motorcycle", at);
        bike.tag = "Motorcycle";
        // The child order matters. The rear wheel is child 0, Chassis is child 1 with Body as its
        // first child, and the front wheel is child 2. That is what AssignWheelParameters reads
        // through GetComponentsInChildren order and GetChild(1).GetChild(0).
        Rigidbody rear = Wheel("Rear Wheel", bike, new Vector3(-1, 0, 0));
        GameObject body = Make("Body", Make("Chassis", bike));
        body.tag = "MotorcycleM";
        // AssignWheelParameters takes this Rigidbody as body, and Reach passes this collider to
        // triggers.
        body.AddComponent<Rigidbody>();
        body.AddComponent<BoxCollider>();
        body.AddComponent<ConstantForce>();
        Rigidbody front = Wheel("Front Wheel", bike, new Vector3(1, 0, 0));

        var rearModel = Make("Rear Wheel Model", body).AddComponent<RearWheelRotationScript>();
        rearModel.rearWheelObject = rear;
        // The rear model's frontWheelTrans is the rear wheel's own transform, and both models take
        // the rear wheel's Rigidbody.
        rearModel.frontWheelTrans = rear.transform;
        var frontModel = Make("Front Wheel Model", body).AddComponent<FrontWheelRotationScript>();
        frontModel.rearWheelObject = rear;
        frontModel.frontWheelTrans = front.transform;
        GameObject rider = Make("Rider", body);
        GameObject helmet = Make("Helmet", rider);
        // The helmet is the crash sensor: its Fall sets crashed in OnTriggerEnter, which Program
        // sends with Mine 0's collider.
        helmet.AddComponent<BoxCollider>();
        helmet.AddComponent<Fall>();
        Make("Camera Target", rider);
        GameObject riderAnimation = Make("Rider Animation", body);
        riderAnimation.AddComponent<Animator>();
        riderAnimation.AddComponent<CharacterController>();
        return bike;
    }

    static Rigidbody Wheel(string name, GameObject bike, Vector3 offset)
    {
        GameObject wheel = Make(name, bike);
        // Offsets are local, so the rear wheel sits 1 unit behind the bike's origin on x and the
        // front wheel 1 unit ahead.
        wheel.transform.localPosition = offset;
        wheel.AddComponent<CollisionDetection>();
        // The smoke is the wheel's only ParticleSystem, so AssignWheelParameters gets it at index
        // 0.
        Make(name + " Smoke", wheel).AddComponent<ParticleSystem>();
        return wheel.AddComponent<Rigidbody>();
    }

    /// <summary>The obstacles and effects of a level, and the trigger objects that respawns restore.</summary>
    static void Obstacles(LevelTwoManager manager, GameObject input)
    {
        // The twelve movers are laid out along x at 40 + 10 * i with z = 5, for example Ramp at 40
        // and Seesaw at 150, each on a Rigidbody with gravity off.
        string[] movers = { "Ramp", "Moon Ramp", "Effect Block", "Forward Ramp", "Mover", "Lift", "Sphere", "Barrel 1", "Barrel 2", "Barrel 3", "Barrel 4", "Seesaw" };
        var objects = new GameObject[movers.Length];
        var origins = new Transform[movers.Length];
        for (int i = 0; i < movers.Length; i++)
        {
            objects[i] = Make(movers[i], new Vector3(40 + 10 * i, 0, 5));
            objects[i].AddComponent<Rigidbody>().useGravity = false;
            // Each origin copies its mover's starting position before the two moves below. So the
            // Effect Block's origin stays at (60, 0, 5) while the block goes to (-20, 0, 5), and
            // the Lift's new spot equals its origin, (90, 0, 5).
            origins[i] = Make(movers[i] + " Origin", objects[i].transform.position).transform;
        }
        Named["Effect Block"].transform.position = new Vector3(-20, 0, 5);
        Named["Lift"].transform.position = new Vector3(90, 0, 5);

        // The trigger objects are made at the world origin. Only the four named in triggers get a
        // BoxCollider, and they get it when TriggerProperties is filled below.
        var ramp = Make("Ramp Trigger").AddComponent<RampTranslation>();
        ramp.objectTransform = Named["Ramp"].transform;
        ramp.translationSpeed = -4f;
        ramp.checkX = 30f;
        var moon = Make("Moon Ramp Trigger").AddComponent<RampTranslationMoon>();
        moon.objectTransform = Named["Moon Ramp"].transform;
        moon.translationSpeed = 4f;
        moon.checkX = 60f;
        var effect = Make("Effect Trigger").AddComponent<ScriptEffect>();
        effect.objectTransform = Named["Effect Block"].transform;
        effect.translationSpeed = 5f;
        effect.checkX = 10f;
        var forwardRamp = Make("Forward Ramp Trigger").AddComponent<ForwardMoveRamp>();
        forwardRamp.forwardRamp = Named["Forward Ramp"].transform;
        forwardRamp.checkX = 60f;
        var forward = Make("Forward Trigger").AddComponent<ForwardTranslate>();
        forward.mrTrans = Named["Mover"].transform;
        forward.translateSpeed = 5f;
        forward.checkX = 100f;
        var lift = Make("Lift Trigger").AddComponent<LiftTrigger>();
        lift.lifttrans = Named["Lift"].transform;
        lift.checkY = 5f;
        Make("Seesaw Trigger").AddComponent<SeeSawTrigger>().sphereFall = Named["Sphere"];
        var fall = Make("Barrel Trigger").AddComponent<SphereFall>();
        fall.barallels1 = Named["Barrel 1"].GetComponent<Rigidbody>();
        fall.barallels2 = Named["Barrel 2"].GetComponent<Rigidbody>();
        fall.barallels3 = Named["Barrel 3"].GetComponent<Rigidbody>();
        fall.barallels4 = Named["Barrel 4"].GetComponent<Rigidbody>();
        var wind = Make("Wind Zone").AddComponent<WIndScript>();
        // The wind gets the input manager object itself, while the finish stop gets its
        // AccordController.
        wind.iManager = input;
        wind.forceWnd = new Vector3(-5, 0, 0);
        var stop = Make("Finish Stop").AddComponent<FinshTrig>();
        stop._inslvlMang = manager;
        stop._instInputMang = input.GetComponent<AccordController>();

        var mines = new Collider[2];
        for (int i = 0; i < 2; i++)
        {
            // The mines stand at x = 150 and x = 170. Their colliders go to TriggerProperties, and
            // Program passes Mine 0's collider to the helmet's Fall.
            GameObject mine = Make("Mine " + i, new Vector3(150 + 20 * i, 0, 0));
            mine.AddComponent<MeshRenderer>();
            mines[i] = mine.AddComponent<BoxCollider>();
        }
        TriggerProperties properties = Make("Trigger Properties", null, "TriggerProperties").AddComponent<TriggerProperties>();
        properties.triggerObjects = objects;
        properties.triggerPositions = origins;
        properties.triggerColliders = new Collider[4];
        string[] triggers = { "Ramp Trigger", "Moon Ramp Trigger", "Forward Ramp Trigger", "Forward Trigger" };
        // AddComponent both adds each collider and stores it, in triggers order: index 0 is the
        // Ramp Trigger's and index 3 the Forward Trigger's.
        for (int i = 0; i < 4; i++) properties.triggerColliders[i] = Named[triggers[i]].AddComponent<BoxCollider>();
        properties.mines = mines;

        GameObject glass = Make("Glass");
        glass.AddComponent<MeshRenderer>().sharedMaterial = new Material("Glass");
        // Glass starts on its Glass material, and TransParencyScript is handed the transparent one
        // as _changeM.
        glass.AddComponent<TransParencyScript>()._changeM = new Material("Glass Transparent");
        GameObject clicker = Make("Clicker");
        clicker.AddComponent<BoxCollider>();
        clicker.AddComponent<MouseCLick>().psystem = Make("Click Sparks", clicker).AddComponent<ParticleSystem>();
        Make("Lamp").AddComponent<LampRotationScript>();
        Make("Fan").AddComponent<RotationScript>();
        GameObject water = Make("Water");
        water.AddComponent<MeshRenderer>().sharedMaterial = new Material("Water");
        water.AddComponent<ScrollingUVs_Layers>();
        Make("Screen Center").AddComponent<ScreenCenter>();
        GameObject explosion = Make("Explosion");
        explosion.AddComponent<ParticleSystemMultiplier>().multiplier = 2f;
        Make("Explosion Fire", explosion).AddComponent<ParticleSystem>();
        Make("Explosion Smoke", explosion).AddComponent<ParticleSystem>();
        GameObject music = Make("Level Music");
        music.AddComponent<AudioSource>();
        music.AddComponent<AudioScript>();
    }
}
