// Scene 1: the jump scene, built from code with the objects and inspector values its scripts read.
using System;
using System.IO;
using PathologicalGames;
using UnityEngine;

public static class JumpScene
{
    /// <summary>
    /// Six icon names in a fixed order. Each of the three boost-panel slots below gets one inactive
    /// UISprite child per name, so every slot holds all six icons in this order.
    /// </summary>
    static readonly string[] BoostIcons = { "BoostOne", "BoostTwo", "BoostTree", "BoostFour", "BoostFive", "BoostSix" };

    /// <summary>
    /// Returns a Sprite that has only its name set and no texture, so each renderer or script field
    /// gets an object it can be told apart by.
    /// </summary>
    static Sprite S(string name)
    {
        return new Sprite { name = name };
    }

    /// <summary>
    /// Appends a 1-based index straight onto the name. Ss("skin", 3) gives "skin1", "skin2",
    /// "skin3", and Ss("coin frame1 ", 6) keeps its trailing space, giving "coin frame1 1" to "coin
    /// frame1 6". A count of 0 returns an empty array, and a negative count throws when the array
    /// is allocated.
    /// </summary>
    static Sprite[] Ss(string name, int count)
    {
        var list = new Sprite[count];
        for (int i = 0; i < count; i++)
        {
            list[i] = S(name + (i + 1));
        }
        return list;
    }

    /// <summary>
    /// Parents the object before setting localPosition, so x and y are relative to the parent, or
    /// world coordinates when parent is null. z is always 0 here, which is why the player, the
    /// camera and the background set their depth again afterwards. A tag is assigned only when one
    /// is given, and it must exist in the project's tag list.
    /// </summary>
    static GameObject Go(string name, GameObject parent, float x = 0, float y = 0, string tag = null)
    {
        var go = new GameObject(name);
        if (parent != null)
        {
            go.transform.parent = parent.transform;
        }
        go.transform.localPosition = new Vector3(x, y, 0);
        if (tag != null)
        {
            go.tag = tag;
        }
        return go;
    }

    /// <summary>
    /// Builds an object through Go and adds one component of type T. It returns the component, so
    /// callers reach the object through .gameObject.
    /// </summary>
    static T C<T>(string name, GameObject parent, float x = 0, float y = 0, string tag = null) where T : Component
    {
        return Go(name, parent, x, y, tag).AddComponent<T>();
    }

    /// <summary>
    /// The sprite is named after the object, so Art("Head", ...) shows a sprite named "Head".
    /// </summary>
    static SpriteRenderer Art(string name, GameObject parent, float x = 0, float y = 0, string tag = null)
    {
        var r = C<SpriteRenderer>(name, parent, x, y, tag);
        r.sprite = S(name);
        return r;
    }

    static UILabel L(string name, GameObject parent, string text = "")
    {
        var label = C<UILabel>(name, parent);
        label.text = text;
        return label;
    }

    /// <summary>
    /// Adds the collider to the given object itself, not to a new child. It returns the collider so
    /// the caller can size it.
    /// </summary>
    static T Trigger<T>(GameObject go) where T : Collider2D
    {
        var c = go.AddComponent<T>();
        c.isTrigger = true;
        return c;
    }

    // An outline halfWidth wide and height high below y: a falling body crosses it within a physics step.
    static void Edge(GameObject go, float y, float halfWidth, float height, bool trigger)
    {
        var edge = go.AddComponent<EdgeCollider2D>();
        // Five points, so the outline closes back on its start. Edge(player, 0, 0.5f, 0.5f, false)
        // gives a box from x -0.5 to 0.5 and from y 0 down to -0.5 in the object's local space.
        // EdgeCollider2D collides only along this outline, not over the area inside it.
        edge.points = new[] { new Vector2(-halfWidth, y), new Vector2(halfWidth, y), new Vector2(halfWidth, y - height), new Vector2(-halfWidth, y - height), new Vector2(-halfWidth, y) };
        // The player's outline is solid; the camera, deadzone and platform outlines are triggers.
        edge.isTrigger = trigger;
    }

    /// <summary>
    /// Only the two cash shop windows pass animated, and they get an Animation component.
    /// </summary>
    static UIPanel Panel(string name, GameObject parent, bool animated = false)
    {
        var panel = C<UIPanel>(name, parent);
        if (animated)
        {
            panel.gameObject.AddComponent<Animation>();
        }
        return panel;
    }

    // A shop button: "Icon BG" (UISprite) and a price label.
    static T ShopButton<T>(string name, GameObject parent, int cost) where T : Component
    {
        var button = C<T>(name, parent);
        C<UISprite>("Icon BG", button.gameObject);
        L(name + " price", button.gameObject, cost.ToString());
        return button;
    }

    /// <summary>
    /// Unity runs a component's Awake inside AddComponent when the object is active. Values set
    /// after an AddComponent therefore reach that script only from Start on, and what an Awake can
    /// find depends on the order in which objects are created here.
    /// </summary>
    public static void Build()
    {
        // The player first: Camera2.Awake looks it up, and the others read Camera2.testscript in their Awake.
        GameObject player = Go("Player", null, 0, 0, "Player");
        // Go left the player at the origin with no parent, so this sets world depth z -1, in front
        // of the background, which ends up at world z 0.
        player.transform.position = new Vector3(0, 0, -1);
        // Half scale also halves every local size on the player. The outline box becomes 0.5 wide
        // and 0.25 high in the world, and the Player_Jump circle's radius 0.5 becomes 0.25.
        player.transform.localScale = new Vector3(0.5f, 0.5f, 1);
        player.AddComponent<Rigidbody2D>();
        Edge(player, 0, 0.5f, 0.5f, false);
        player.AddComponent<Animation>();
        test t = player.AddComponent<test>();
        LevelSpawn spawn = player.AddComponent<LevelSpawn>();
        // The circle sits on its own child, so this trigger has its own "Player_Jump" tag,
        // separate from the player's "Player" tag.
        Trigger<CircleCollider2D>(Go("Player_Jump", player, 0, 0, "Player_Jump")).radius = 0.5f;
        // The eyes, glasses and head are children of this body object, so they move with whatever
        // transforms the body.
        SpriteRenderer body = Art("PlayerSprite", player, 0, 0, "PlayerSprite");
        GameObject bodyGo = body.gameObject;
        bodyGo.AddComponent<Animation>();
        JumpAnim jumpAnim = bodyGo.AddComponent<JumpAnim>();
        Skins skins = bodyGo.AddComponent<Skins>();
        eyes eye = Art("Eyes", bodyGo, 0, 0, "eyes").gameObject.AddComponent<eyes>();
        SpriteRenderer glasses = Art("Glasses", bodyGo);
        // The glasses start hidden. The same renderer is handed to Skins and to the glasses shop
        // button.
        glasses.enabled = false;
        SpriteRenderer head = Art("Head", bodyGo, 0, 0.79f);
        Art("Bubble", player).enabled = false;
        TrailRenderer trail1 = C<TrailRenderer>("Trail1", player);
        TrailRenderer trail2 = C<TrailRenderer>("Trail2", player);
        // Two trails; only the first starts enabled. Both go to Skins and to the test script.
        trail2.enabled = false;

        jumpAnim.RecordSounds = new[] { Scenes.Clip("last height"), Scenes.Clip("record") };
        jumpAnim.KillSounds = new[] { Scenes.Clip("bee kill"), Scenes.Clip("bee hit") };
        jumpAnim.CoinSounds = new[] { Scenes.Clip("coin1"), Scenes.Clip("coin2") };
        jumpAnim.AppleSounds = new[] { Scenes.Clip("apple1"), Scenes.Clip("apple2") };
        jumpAnim.JumpSound = Scenes.Clip("jump");
        jumpAnim.DeadSound = Scenes.Clip("dead");
        // These three Sprite objects are reused as the Skins defaults further down, so the eyes
        // and Skins share the same instances.
        eye.Normal = S("eyes");
        eye.dead = S("eyes dead");
        eye.idleblink = S("eyes blink");

        skins.HeadSR = head;
        skins.GlassesSR = glasses;
        skins.trailrenderer1 = trail1;
        skins.trailrenderer2 = trail2;
        // Each skin array has six entries, numbered 1 to 6 in their names, and the six skin shop
        // buttons below carry skinnumber 1 to 6. Heads has 20 entries and five hat buttons are
        // built.
        skins.Skinss = Ss("skin", 6);
        skins.Eyes = Ss("skin eyes", 6);
        skins.EyesDead = Ss("skin eyes dead", 6);
        skins.EyesBlinkSprite = Ss("skin eyes blink", 6);
        skins.EyesHappySprite = Ss("skin eyes happy", 6);
        skins.Heads = Ss("hat", 20);
        skins.TrailMaterials = new Material[6];
        for (int i = 0; i < 6; i++)
        {
            // Trail materials are named "trail1" to "trail6", in the same order as the other
            // six-entry skin arrays.
            skins.TrailMaterials[i] = new Material { name = "trail" + (i + 1) };
        }
        skins.Coins = Ss("coin", 6);
        // Unlike the other arrays, these three coin frame prefixes end in a space, so the index
        // follows after the space.
        skins.Coins_1 = Ss("coin frame1 ", 6);
        skins.Coins_2 = Ss("coin frame2 ", 6);
        skins.Coins_3 = Ss("coin frame3 ", 6);
        skins.Coins_Big = Ss("big coin", 6);
        skins.DefaultSkin = S("green slime");
        skins.DefaultEyes = eye.Normal;
        skins.DefaultDeadEyes = eye.dead;
        skins.DefaultBlinkEyes = eye.idleblink;
        skins.DefaultHappySprite = S("eyes happy");
        skins.DefaultTrailMaterial = new Material { name = "green trail" };
        skins.DefaultCoin = S("green coin");
        skins.DefaultCoin_1 = S("green coin frame1");
        skins.DefaultCoin_2 = S("green coin frame2");
        skins.DefaultCoin_3 = S("green coin frame3");
        skins.DefaultCoinBig = S("green big coin");

        t.Trail1 = trail1;
        t.Trail2 = trail2;
        t.UpGravity = 1.2f;
        t.LastGO = S("last height mark");
        t.Record = S("record mark");

        // The camera with its follow script, its trigger below the view and the background.
        GameObject cam = Go("Main Camera", null, 0, 0, "MainCamera");
        cam.transform.position = new Vector3(0, 0, -4);
        // An orthographic size of 5 makes the view 10 units tall, from y -5 to 5 around the
        // camera. The camera trigger set two lines down therefore spans y -6.5 to -7.5, 1.5 units
        // below the bottom of the view.
        cam.AddComponent<Camera>().orthographicSize = 5;
        Camera2 camera2 = cam.AddComponent<Camera2>();
        camera2.everyspawnCloud = 6;
        camera2.Smoothing = 0.02f;
        camera2.VelocitiMultiplier = 1;
        camera2.yMargin = 1;
        // This outline is a child shape of the camera and moves with it. The Deadzone outline
        // below has no parent and stays where it is placed.
        Edge(cam, -6.5f, 4, 1, true);
        cam.AddComponent<camera>().target = player;
        GameObject back = Go("Background", cam);
        // With the camera at (0, 0, -4), this local offset puts the background at world (0,
        // 19.2888, 0).
        back.transform.localPosition = new Vector3(0, 19.2888f, 4);
        back.AddComponent<AudioSource>().clip = Scenes.Clip("wind");
        back.AddComponent<Light>();
        background bg = back.AddComponent<background>();
        bg.speed = 0.5f;
        GameObject dead = Go("Deadzone", null);
        // The deadzone spans x -4 to 4 and y -6 to -7 in world space, from the moment the scene
        // starts.
        Edge(dead, -6, 4, 1, true);
        dead.AddComponent<deadzone>();
        Go("LastPoint", null, 0, 7).AddComponent<quick>();
        Go("StarsFromCoins", null);

        // Pools and prefabs.
        C<SpawnPool>("Platforms", null).poolName = "Platforms";
        C<SpawnPool>("Clouds", null).poolName = "Clouds";
        C<SpawnPool>("Stars", null).poolName = "Stars";
        // The star's GameObject becomes the stars reference on every apple and coin built below.
        star starPrefab = Art("star", null).gameObject.AddComponent<star>();
        Host.Prefab(starPrefab.gameObject);
        Cloud cloud = Art("Cloud", null).gameObject.AddComponent<Cloud>();
        cloud.sprites = Ss("cloud", 3);
        camera2.Cloudd = Host.Prefab(cloud.gameObject);
        // Platform with moving left false adds the plain platform script, so this prefab does not
        // move.
        GameObject plain = Host.Prefab(Platform("platform", null, 0, 0).gameObject);
        platform applePlatform = Platform("platform apple", null, 0, 0);
        JablkoMaybe maybe = applePlatform.gameObject.AddComponent<JablkoMaybe>();
        maybe.testscript = t;
        // These values are set on the apple platform before it is turned into the prefab at
        // Spawner.PlatformsJablkom.
        maybe.SancaNaSpawnJablka = 50;
        maybe.GoldSprite = S("gold apple");
        // The apple sits 0.6 above the platform it belongs to.
        Apple("jump_apple", applePlatform.gameObject, 0, 0.6f, starPrefab.gameObject);
        Spawner spawner = Go("Spawner", null).AddComponent<Spawner>();
        spawner.Platform = plain;
        spawner.PlatformsJablkom = Host.Prefab(applePlatform.gameObject);
        // The spawner is wired first and only then handed to Host.Prefab as LevelSpawn's Spawnero.
        spawn.Spawnero = Host.Prefab(spawner.gameObject);
        spawn.vzdialenost_od_konca_to_spam = 25;

        // The level presets, parked to the side until LevelSpawn stacks them. Each list has one preset more than
        // its wait (3 platforms, 7 coins, 3 bees), so one is always free; the last coin preset is "Delayed".
        GameObject platforms = Go("PlatformPresets", null, 100, 0, "PlatformPresets");
        GameObject coins = Go("CoinPresets", null, 100, 40, "CoinPresets");
        GameObject bees = Go("BeePresets", null, 100, 80, "BeePresets");
        GameObject stars = starPrefab.gameObject;
        // Eight passes build eight coin presets. Only passes 0 to 3 go on past the continue, so
        // there are four platform presets and four bee presets.
        for (int i = 0; i < 8; i++)
        {
            // Pass 7 is named "Delayed"; passes 0 to 6 are "Coins 0" to "Coins 6". Every coin
            // preset reports a height of 7.
            GameObject p = Preset(i == 7 ? "Delayed" : "Coins " + i, coins, 10 * i, 7);
            Platform("platform", p, 0, 0);
            for (int j = 1; j < 4; j++)
            {
                // Three small coins, each worth 1, climb 1.3 per step. The sideways offset (i % 3
                // - 1) * 0.3 * j gives: i 0 at x -0.3, -0.6, -0.9; i 1 straight up at x 0; i 2 at
                // x 0.3, 0.6, 0.9.
                Coin<coin>("coin_small", p, (i % 3 - 1) * 0.3f * j, j * 1.3f, stars, 1);
            }
            if (i % 2 == 0)
            {
                // Only even passes (0, 2, 4, 6) get a big coin worth 5, at y 5.5.
                Coin<Coin_big>("coin_big", p, 0, 5.5f, stars, 5);
            }
            if (i >= 4)
            {
                continue;
            }
            p = Preset("Platforms " + i, platforms, 10 * i, 7.5f);
            Platform("platform", p, 0, 0);
            // In pass 1 the middle platform is the broken one, and moving is false for it. Passes
            // 0, 2 and 3 get a moving platform, which must be a platform subtype since it is
            // returned as one.
            platform second = Platform(i == 1 ? "broken platform" : "moving platform", p, 0, 2.5f, i != 1);
            if (i == 1)
            {
                // Setting the tag through the component sets it on the platform's GameObject.
                second.tag = "Platform_rozbita";
                second.gameObject.AddComponent<Animation>();
            }
            // The top platform shifts 0.5 per pass: x -0.5, 0, 0.5, 1 for passes 0 to 3.
            Platform("platform", p, 0.5f * (i - 1), 5);
            p = Preset("Bees " + i, bees, 10 * i, 7);
            Platform("platform", p, 0, 0);
            Platform("platform", p, 0, 3.5f);
            if (i % 2 == 1)
            {
                // Only bee presets 1 and 3 get an apple, 2 units up between their two platforms.
                Apple("apple", p, 0, 2, stars);
            }
            // The holder sits at (2, 5.5) and Bee puts the bee at local (-2.1, 0.69), so the bee
            // lands at (-0.1, 6.19) inside its preset.
            Bee(Go("bee holder", p, 2, 5.5f));
        }

        // The menu and the game screen.
        GameObject ui = Go("UI Root", null);
        GameObject example = Go("Example", ui);
        // The game, menu, cash shop, analytics and buy scripts share one GameObject, so they can
        // reach each other with GetComponent.
        DravenexGame game = example.AddComponent<DravenexGame>();
        NGUIExample menu = example.AddComponent<NGUIExample>();
        example.AddComponent<DravenexCashShop>();
        example.AddComponent<DravenexAnalytics>();
        example.AddComponent<DravenexBuy>();
        game.testscript = t;
        game.Item6_cost = 150;
        game.red = new Color32(255, 80, 80, 255);
        game.purple = new Color32(200, 90, 255, 255);
        game.orange = new Color32(255, 160, 40, 255);
        game.hardblue = new Color32(30, 60, 200, 255);
        game.blue = new Color32(90, 170, 255, 255);
        game.black = new Color32(40, 40, 40, 255);
        game.green = new Color32(120, 220, 60, 255);
        // One coin sprite for each colour above, plus the default green one.
        game.greenslime = S("green coin");
        game.redcoin = S("red coin");
        game.pinkcoin = S("pink coin");
        game.orangecoin = S("orange coin");
        game.hardbluecoin = S("hard blue coin");
        game.bluecoin = S("blue coin");
        game.blackcoin = S("black coin");
        menu.MainCamera = cam;
        menu.JumpAnimScript = jumpAnim;

        UIPanel start = Panel("StartPanel", ui);
        menu.startPanel = start;
        GameObject startGo = start.gameObject;
        game.CoinsText = L("CoinsText", startGo, "0");
        game.highscoreonstart = L("HighScore", startGo, "0");
        game.Title = L("Title", startGo, "Jump");
        game.Title.gameObject.AddComponent<MainTitleAnim>();
        game.PlayButton = L("PlayButton", startGo, "Play").gameObject;
        menu.MenuMusicObject = C<AudioSource>("MenuMusic", startGo);
        menu.MenuMusicObject.clip = Scenes.Clip("menu music");
        menu.MenuMusicObject.loop = true;
        game.Tutorial = Go("Tutorial", startGo);
        handanimation hand = game.Tutorial.AddComponent<handanimation>();
        hand.nadpis = game.Title.gameObject;
        hand.play = game.PlayButton;
        // handanimation is added while Tutorial is still active, and only then is the object
        // turned off.
        game.Tutorial.SetActive(false);
        // AddComponent returns the Animation, and its gameObject is MenuSlime itself, so
        // SlimeAnimation lands on the same object.
        Go("MenuSlime", startGo).AddComponent<Animation>().gameObject.AddComponent<SlimeAnimation>();
        game.LEFT_in_MENU = L("LEFT_in_MENU", startGo, "<").gameObject;
        game.RIGHT_in_MENU = L("RIGHT_in_MENU", startGo, ">").gameObject;
        t.left2 = game.LEFT_in_MENU.AddComponent<left>();
        // The menu arrows fill left2 and rigt2; the in-game arrows built later fill left and rigt.
        t.rigt2 = game.RIGHT_in_MENU.AddComponent<right>();

        // The boost panel of the menu: the chosen boost of each slot and its counter.
        DravenexBoostPanelManager boostPanel = C<DravenexBoostPanelManager>("BoostPanel", startGo);
        boostPanel.BoostPanelCost = L("BoostCost", boostPanel.gameObject, "0");
        var panelSlots = new GameObject[3];
        var counters = new GameObject[3];
        var counterTexts = new UILabel[3];
        for (int i = 0; i < 3; i++)
        {
            panelSlots[i] = Go("PanelSlot" + (i + 1), boostPanel.gameObject);
            foreach (string icon in BoostIcons)
            {
                // Every slot starts with all six icons inactive.
                C<UISprite>(icon, panelSlots[i]).gameObject.SetActive(false);
            }
            counters[i] = Go("Counter" + (i + 1), boostPanel.gameObject);
            counterTexts[i] = L("CounterText" + (i + 1), counters[i], "0");
            // Each counter's label is a child of the counter, so deactivating the counter hides
            // the label too.
            counters[i].SetActive(false);
        }
        boostPanel.Slot1 = panelSlots[0];
        boostPanel.Slot2 = panelSlots[1];
        boostPanel.Slot3 = panelSlots[2];
        boostPanel.Background1_pocitadlo = counters[0];
        boostPanel.Background2_pocitadlo = counters[1];
        boostPanel.Background3_pocitadlo = counters[2];
        boostPanel.Background1_pocitadlo_text = counterTexts[0];
        boostPanel.Background2_pocitadlo_text = counterTexts[1];
        boostPanel.Background3_pocitadlo_text = counterTexts[2];

        // Dock, settings and account buttons.
        menu.DockPanel = Go("DockPanel", ui, 0, -333);
        menu.homeButton = C<UIButton>("HomeButton", menu.DockPanel);
        menu.storeButton = C<UIButton>("StoreButton", menu.DockPanel);
        menu.resultButton = C<UIButton>("ResultButton", menu.DockPanel);
        C<DravenexLeaderboard>("Leaderboard", menu.DockPanel);
        C<DravenexAchievements>("Achievements", menu.DockPanel);
        C<DravenexGooglePlay>("GooglePlay", menu.DockPanel);
        C<DravenexResetPlayerPrefs>("Account", menu.DockPanel);
        menu.SettingsPanel = Go("SettingsPanel", ui);
        menu.X1 = L("X1", menu.SettingsPanel, "touch control on").gameObject;
        menu.X2 = L("X2", menu.SettingsPanel, "sound on").gameObject;
        menu.X3 = L("X3", menu.SettingsPanel, "music on").gameObject;
        // Only the touch control label starts hidden; the sound and music labels start shown.
        menu.X1.SetActive(false);
        UIPopupList languages = C<UIPopupList>("Language", menu.SettingsPanel);
        languages.items.AddRange(new[] { "English", "Slovak" });
        languages.gameObject.AddComponent<LanguageSelection>();
        menu.SettingsPanel.SetActive(false);
        menu.audiowindu = C<AudioSource>("Wind", ui);
        menu.audiowindu.clip = Scenes.Clip("menu wind");
        menu.audiowindu.loop = true;
        // This wind source is set not to play on awake, unlike the background wind source on the
        // camera.
        menu.audiowindu.playOnAwake = false;

        // The game screen: score and coin counters, lives, tap jumps, arrows, pause.
        GameObject hud = Go("HUD", ui);
        scoreshower shower = hud.AddComponent<scoreshower>();
        shower.testscript = t;
        menu.Score = Go("Score", hud);
        shower.scoreobject = menu.Score.AddComponent<UILabel>();
        shower.scoreobject.text = "0";
        menu.Pocetcoins = Go("Pocetcoins", hud);
        shower.coinsobject = L("Coins", menu.Pocetcoins, "0");
        // The coin icon sits 60 across and 2 down inside the coin counter. Its UISprite starts
        // disabled, and the UI2DSprite on its child is kept as the original icon.
        GameObject coinSprite = Go("CoinSprite", menu.Pocetcoins, 60, -2);
        t.CoinsDoleMultipleSprite = coinSprite.AddComponent<UISprite>();
        t.CoinsDoleMultipleSprite.enabled = false;
        t.CoinsDoleOriginalSprite = C<UI2DSprite>("CoinIcon", coinSprite);
        game.life1 = C<UISprite>("Life1", hud);
        game.life2 = C<UISprite>("Life2", hud);
        game.clickjump1 = C<UISprite>("ClickJump1", hud);
        game.clickjump2 = C<UISprite>("ClickJump2", hud);
        game.clickjump3 = C<UISprite>("ClickJump3", hud);
        game.frosts = new[] { Go("Frost1", hud), Go("Frost2", hud) };
        foreach (GameObject frost in game.frosts)
        {
            frost.SetActive(false);
        }
        game.ClickJumpingBar = L("ClickJumpingBar", hud, "Tap jump").gameObject;
        game.ClickJumpingBar.AddComponent<ClickJump>();
        game.ClickJumpingBar.SetActive(false);
        game.LEFT_in_GAME = L("LEFT_in_GAME", hud, "<").gameObject;
        game.RIGHT_in_GAME = L("RIGHT_in_GAME", hud, ">").gameObject;
        t.left = game.LEFT_in_GAME.AddComponent<left>();
        t.rigt = game.RIGHT_in_GAME.AddComponent<right>();
        game.PauseButton = L("PauseButton", hud, "Pause").gameObject;
        menu.GamePausedPanel = L("GamePausedPanel", hud, "Paused").gameObject;
        // The pause script gets the same paused panel the menu holds. Both the button and the
        // panel start inactive.
        game.PauseButton.AddComponent<DravenexPauseGame>().PausePanel = menu.GamePausedPanel;
        game.PauseButton.SetActive(false);
        menu.GamePausedPanel.SetActive(false);
        C<GUIText>("GuiScore", hud).gameObject.AddComponent<guiii>();
        C<GUIText>("GuiCoins", hud).gameObject.AddComponent<guiii2>();
        game.text200 = L("text200", hud).gameObject;
        animationcontroller fader = game.text200.AddComponent<animationcontroller>();
        fader.UIlabel = game.text200.GetComponent<UILabel>();
        // The fader's colour starts with alpha 0, that is fully transparent.
        fader.a = new Color(1, 1, 0.7f, 0);
        game.text200.SetActive(false);
        game.ProgressBar = Go("ProgressBar", ui);
        menu.ProgressBar = game.ProgressBar;
        game.LivingFromAds = L("LivingFromAds", ui, "Loading").gameObject;

        // Result, not-enough-coins and demo panels.
        UIPanel result = Panel("ResultPanel", ui);
        menu.resultPanel = result;
        game.ResultPanel = result.gameObject;
        game.result_score = L("ResultScore", game.ResultPanel);
        game.result_coins = L("ResultCoins", game.ResultPanel);
        game.bresult_bestscore = L("BestScore", game.ResultPanel);
        UIPanel nec = Panel("NotEnoughCoinsPanel", ui);
        menu.NotEnoughCoinsPanel = nec;
        game.NotEnoughCoinsPanel = nec.gameObject;
        game.Nec_text = L("Nec_text", game.NotEnoughCoinsPanel);
        Go("ChangeBoosts", game.NotEnoughCoinsPanel);
        Go("BuySlimes", game.NotEnoughCoinsPanel, 100, -95);
        nec.gameObject.SetActive(false);
        menu.Demo = Panel("Demo", ui);
        menu.Demo.gameObject.SetActive(false);

        // The store: boost buttons and items, the three slots, the skin windows.
        UIPanel store = Panel("StorePanel", ui);
        menu.storePanel = store;
        GameObject storeGo = store.gameObject;
        // The store is parked 500 units to the left; the skin windows sit 500 to the right.
        store.transform.localPosition = new Vector3(-500, 0, 0);
        UILabel storeCost = L("StoreCost", storeGo, "Cost: 0");
        var slotGos = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            // The three drop slots sit at x -150, 0 and 150, 100 up. Their 3D trigger boxes are 60
            // by 60.
            slotGos[i] = Go("Slot" + (i + 1), storeGo, -150 + 150 * i, 100);
            BoxCollider box = slotGos[i].AddComponent<BoxCollider>();
            box.size = new Vector3(60, 60, 1);
            box.isTrigger = true;
        }
        DravenexUsingStore slot1 = slotGos[0].AddComponent<DravenexUsingStore>();
        DravenexUsingStore2 slot2 = slotGos[1].AddComponent<DravenexUsingStore2>();
        DravenexUsingStore3 slot3 = slotGos[2].AddComponent<DravenexUsingStore3>();
        slot1.cointext = storeCost;
        slot2.cointext = storeCost;
        // All three slot scripts write to the same cost label.
        slot3.cointext = storeCost;
        game.Buttons_move = new GameObject[6];
        var buttons = new GameObject[6];
        for (int i = 0; i < 6; i++)
        {
            // The six boost items run from x -250 to 250 in steps of 100, at y -100. Each is
            // tagged "MenuMoveObj1" to "MenuMoveObj6".
            GameObject item = Go("Boost" + (i + 1), storeGo, -250 + 100 * i, -100, "MenuMoveObj" + (i + 1));
            BoxCollider box = item.AddComponent<BoxCollider>();
            box.size = new Vector3(60, 60, 1);
            box.isTrigger = true;
            item.AddComponent<DravenexBackToInitialPosition>();
            C<UISprite>("Icon", item);
            C<UISprite>("Frame", item);
            GameObject badge = Go("Count", item);
            L(item.name + " count", badge, "1");
            badge.SetActive(false);
            game.Buttons_move[i] = item;
            // Each drag button sits 100 below its item, and drop.Tag copies the item's tag, which
            // is what pairs a button with its item. Every button gets all three slot scripts and
            // all three slot transforms.
            DravenexClickandDrop drop = C<DravenexClickandDrop>("Button" + (i + 1), storeGo, -250 + 100 * i, -200);
            drop.Tag = item.tag;
            drop.waousingstore_okno1 = slot1;
            drop.waousingstore_okno2 = slot2;
            drop.waousingstore_okno3 = slot3;
            drop.target = slotGos[0].transform;
            drop.target2 = slotGos[1].transform;
            drop.target3 = slotGos[2].transform;
            buttons[i] = drop.gameObject;
        }
        game.Button1 = buttons[0];
        game.Button2 = buttons[1];
        game.Button3 = buttons[2];
        game.Button4 = buttons[3];
        game.Button5 = buttons[4];
        game.Button6 = buttons[5];
        game.Coins_in_store = new[] { C<UI2DSprite>("StoreCoin1", storeGo), C<UI2DSprite>("StoreCoin2", storeGo) };
        C<DravenexShopArrowButton>("ShopArrow", storeGo);
        Go("ShopItem", storeGo, 0, 0, "ShopItem").AddComponent<Animation>();

        var skinWindows = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            // All four skin windows share the position (500, 36).
            skinWindows[i] = Go("SkinWindow" + (i + 1), ui, 500, 36);
        }
        menu.SkinWindow1 = skinWindows[0];
        menu.SkinWindow2 = skinWindows[1];
        menu.SkinWindow3 = skinWindows[2];
        menu.SkinWindow4 = skinWindows[3];
        var skinBgs = new UIWidget[6];
        for (int i = 0; i < 6; i++)
        {
            // Integer division puts skins 1 to 3 in the first window and 4 to 6 in the second.
            // Prices rise by 500, from 500 to 3000.
            DravenexSkinBuy skin = ShopButton<DravenexSkinBuy>("Skin" + (i + 1), skinWindows[i / 3], 500 * (i + 1));
            skin.skinnumber = i + 1;
            skin.cost = 500 * (i + 1);
            skin.skinsscript = skins;
            // The "Icon BG" child made by ShopButton is found by name. Its UISprite is stored in a
            // UIWidget array.
            skinBgs[i] = skin.transform.Find("Icon BG").GetComponent<UISprite>();
        }
        game.backgrounds = skinBgs;
        var hatBgs = new UIWidget[5];
        for (int i = 0; i < 5; i++)
        {
            // Hats 1 to 3 go to the third window and hats 4 and 5 to the fourth, at prices 300,
            // 600, 900, 1200 and 1500.
            DravenexHatBuy hat = ShopButton<DravenexHatBuy>("Hat" + (i + 1), skinWindows[2 + i / 3], 300 * (i + 1));
            hat.hatnumber = i + 1;
            hat.cost = 300 * (i + 1);
            hat.skinsscript = skins;
            hatBgs[i] = hat.transform.Find("Icon BG").GetComponent<UISprite>();
        }
        game.shopBGs = hatBgs;
        // The glasses button shares the fourth window with hats 4 and 5, and its label and cost
        // are both 800.
        DravenexGlassesBuy glassesBuy = ShopButton<DravenexGlassesBuy>("GlassesButton", skinWindows[3], 800);
        glassesBuy.cost = 800;
        glassesBuy.skinsscript = skins;
        glassesBuy.GlassesSR = glasses;

        // The cash shop and the free coins.
        menu.CashopWindow1 = Panel("CashopWindow1", ui, true);
        menu.CashopWindow2 = Panel("CashopWindow2", ui, true);
        // Each pack component sets exactly one of the six size flags, so every pack object stands
        // for one pack size.
        C<DravenexPuchase>("SmallPack", menu.CashopWindow1.gameObject).small_coin_pack = true;
        C<DravenexPuchase>("MediumPack", menu.CashopWindow1.gameObject).medium_coin_pack = true;
        C<DravenexPuchase>("BigPack", menu.CashopWindow1.gameObject).big_coin_pack = true;
        C<DravenexPuchase>("LargePack", menu.CashopWindow2.gameObject).large_coin_pack = true;
        C<DravenexPuchase>("ExtraLargePack", menu.CashopWindow2.gameObject).extralarge_coin_pack = true;
        C<DravenexPuchase>("ExtremePack", menu.CashopWindow2.gameObject).extreme_coin_pack = true;
        menu.FreeCoins = Go("FreeCoins", ui);
        DravenexShare share = C<DravenexShare>("Share", menu.FreeCoins);
        share.Reward_for_FaceTwiiRate = 100;
        GameObject fb = FreeButton("Facebook", menu.FreeCoins);
        DravenexFacebookGreyOut fbGrey = fb.AddComponent<DravenexFacebookGreyOut>();
        fbGrey.waoshare = share;
        // FreeButton puts a UI2DSprite only on the "Coin" child and none on the button itself, so
        // GetComponentInChildren returns that coin sprite.
        fbGrey.coinsprite = fb.GetComponentInChildren<UI2DSprite>();
        GameObject tw = FreeButton("Twitter", menu.FreeCoins);
        DravenexTwiiterGreyOut twGrey = tw.AddComponent<DravenexTwiiterGreyOut>();
        twGrey.waoshare = share;
        twGrey.CoinSprite = tw.GetComponentInChildren<UI2DSprite>();
        GameObject rate = FreeButton("Rate", menu.FreeCoins);
        DravenexRateGreyOut rateGrey = rate.AddComponent<DravenexRateGreyOut>();
        rateGrey.waoshare = share;
        rateGrey.CoinSprite = rate.GetComponentInChildren<UI2DSprite>();
        rateGrey.bID = "com.example.jump";

        // Ads and the small effect scripts.
        GameObject adButton = Go("Control - Store Button", ui);
        adButton.AddComponent<UIButton>();
        AD ad = adButton.AddComponent<AD>();
        ad.text = L("AdText", adButton);
        game.ad = ad;
        ads logoAds = Go("Ads", ui).AddComponent<ads>();
        logoAds.LivingLogo = L("LivingLogo", ui, "Logo").gameObject;
        testAD tAd = Go("TestAD", ui).AddComponent<testAD>();
        tAd.text = L("TestADText", tAd.gameObject);
        // Builds a file URI for ads.txt in the application's base directory. MiningScene builds
        // the same URI for its ad script.
        tAd.url = new Uri(Path.Combine(AppContext.BaseDirectory, "ads.txt")).AbsoluteUri;
        Go("Vungle", ui).AddComponent<VunglePlugin>();
        GameObject blinkGo = Go("Blink", ui);
        // AddComponent<blick>() returns the blick, and its image is set to an Image added to the
        // same Blink object. The next line fetches that blick again to set its speed.
        blinkGo.AddComponent<blick>().image = blinkGo.AddComponent<UnityEngine.UI.Image>();
        blinkGo.GetComponent<blick>().speed = 100;
        fade fader2 = Go("Fade", ui).AddComponent<fade>();
        fader2.blockreckt = Go("FadeBlock", ui, 1, 2).transform;
        fader2.imagerect = Go("FadeImage", ui).transform;
        // The plane has no parent, so (-6, 30) is a world position.
        plane planeFx = Art("Plane", null, -6, 30).gameObject.AddComponent<plane>();
        planeFx.speed = 1;
        planeFx.vzdialenost = 6;
        Go("SwipeDetector", ui).AddComponent<swipedetector>();
        Go("Hint", ui).AddComponent<Destroy>();
        Go("Plus", ui).AddComponent<plus>();
    }

    /// <summary>
    /// Gives a free-coin button an icon and exactly one UI2DSprite child, which Build relies on
    /// when it looks that sprite up.
    /// </summary>
    static GameObject FreeButton(string name, GameObject parent)
    {
        GameObject button = Go(name, parent);
        button.AddComponent<UIButton>();
        C<UISprite>(name + " Icon", button);
        C<UI2DSprite>(name + " Coin", button);
        return button;
    }

    /// <summary>
    /// Each preset stands at height 0 inside its group and offset only in x. Its LastPoint reports
    /// the height: 7 for coins and bees, 7.5 for platforms.
    /// </summary>
    static GameObject Preset(string name, GameObject parent, float x, float height)
    {
        GameObject preset = Go(name, parent, x, 0);
        preset.AddComponent<LastPoint>().Level_Hight = height;
        return preset;
    }

    static platform Platform(string name, GameObject parent, float x, float y, bool moving = false)
    {
        GameObject go = Art(name, parent, x, y).gameObject;
        // A trigger outline 1.2 wide running from the platform's local y 0 down to -0.3.
        Edge(go, 0, 0.6f, 0.3f, true);
        return moving ? go.AddComponent<movingplatform>() : go.AddComponent<platform>();
    }

    static void Apple(string name, GameObject parent, float x, float y, GameObject stars)
    {
        SpriteRenderer art = Art(name, parent, x, y);
        Trigger<CircleCollider2D>(art.gameObject).radius = 0.3f;
        apple a = art.gameObject.AddComponent<apple>();
        a.stars = stars;
        a.JumpingTime = 3;
        a.GoldApple = S("gold apple");
        // RedApple reuses the sprite Art created for this object, named after it ("apple" or
        // "jump_apple"). GoldApple is a new "gold apple" sprite, separate from the one on
        // JablkoMaybe.
        a.RedApple = art.sprite;
    }

    /// <summary>
    /// T is constrained to coin, so Coin_big must be a coin subtype. That lets this method set
    /// hodnota, stars and pridatNAscale on either kind.
    /// </summary>
    static void Coin<T>(string name, GameObject parent, float x, float y, GameObject stars, int value) where T : coin
    {
        GameObject go = Art(name, parent, x, y).gameObject;
        Trigger<CircleCollider2D>(go).radius = 0.3f;
        T c = go.AddComponent<T>();
        c.hodnota = value;
        c.stars = stars;
        c.pridatNAscale = 0.02f;
    }

    static void Bee(GameObject holder)
    {
        SpriteRenderer art = Art("bee", holder, -2.1f, 0.69f);
        art.gameObject.AddComponent<Animator>();
        // The bee gets an Animator, not the Animation component the other animated objects use,
        // and a trigger circle of radius 0.35.
        Trigger<CircleCollider2D>(art.gameObject).radius = 0.35f;
        bee b = art.gameObject.AddComponent<bee>();
        b.MarkSprite = S("bee warning");
        b.kedyshowWarning = -8;
        b.DissapearSpead = 0.05f;
        b.CameraWarningPos = 4;
    }
}
