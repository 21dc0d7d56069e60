// Builds the game's scene in code, as the Unity editor's scene file would: every object, its
// components and their inspector fields. The example program and the tests both start from here.
using System.IO;
using System.Linq;
using Facebook.Unity;
using PlayFab;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using WeldaRix.FloatingCombatText;

public static class Scene
{
    /// <summary>
    /// This is the step length Host's wait command uses, so one second of game time is 50 steps.
    /// </summary>
    public const float FrameTime = 0.02f;

    static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        var go = new GameObject(name);
        // With no parent, SetParent(null) leaves the object at the root. The active flag is
        // applied after parenting.
        go.transform.SetParent(parent?.transform);
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// Objects passed to Engine.MakeAsset serve as the prefab fields below: the loot, the ball, the
    /// enemy and the WP1 to WP11 templates.
    /// </summary>
    static GameObject Asset(string name)
    {
        var go = Make(name);
        Engine.MakeAsset(go);
        return go;
    }

    static Text Label(string name, GameObject parent = null) => Make(name, parent).AddComponent<Text>();
    /// <summary>
    /// Names are numbered from 1, so Many("Marker", 2) makes Marker1 and Marker2, inactive unless
    /// active is true, which is the opposite of Make's default.
    /// </summary>
    static GameObject[] Many(string prefix, int count, GameObject parent = null, bool active = false) =>
        Enumerable.Range(1, count).Select(i => Make(prefix + i, parent, active)).ToArray();
    /// <summary>
    /// The caller's Material object is assigned as is, so the body parts built below share Paint0,
    /// and the walls share the Wall material.
    /// </summary>
    static GameObject Painted(string name, Material material)
    {
        var go = Make(name);
        go.AddComponent<MeshRenderer>().material = material;
        return go;
    }

    public static void Build(string dataFolder)
    {
        // Engine.Reset comes before anything is made, and everything below is created against the
        // state it leaves.
        Engine.Reset();
        Directory.CreateDirectory(dataFolder);
        // The full path is stored, so a relative folder argument is resolved against the current
        // directory at build time.
        Application.persistentDataPath = Path.GetFullPath(dataFolder);

        // Coins, score and the player.
        var sumScore = Make("SumScoreManager");
        sumScore.AddComponent<SumScoreManager>().LC = 40;
        var lootCoins = Make("LootCoins");
        var coins = lootCoins.AddComponent<LootCoins>();
        coins.LootCoinsText = Label("CoinsText");
        coins.LootCoinsText2 = Label("CoinsText2");
        coins.sumScore = sumScore;

        var player = Make("Player");
        player.tag = "Player";
        player.AddComponent<Collider>();
        var health = player.AddComponent<PlayerHealth>();
        // PurchaseGun takes the LootCoins component from this object to pay for a gun, so it must
        // be the object that carries LootCoins.
        player.AddComponent<PlayerMovement>().Lootcoins = lootCoins;
        player.AddComponent<BS_Main_Health>();

        var camera = Make("Main Camera");
        camera.tag = "MainCamera";
        camera.transform.position = new Vector3(0, 5, -10);
        camera.AddComponent<EnableDepthBuffer>();
        camera.GetComponent<Camera>().depthTextureMode = DepthTextureMode.DepthNormals;
        // The bloom component is added to the camera and is also referenced from HotelController.
        Make("HotelController").AddComponent<HotelController>().myBloomScript = camera.AddComponent<FastMobileBloom>();

        var startPanel = Make("StartPanel");
        startPanel.AddComponent<Image>();
        // The start screen's panel is the StartPanel object, which carries an Image.
        Make("StartScreen").AddComponent<GameStartTransitionScreen>().panel = startPanel;

        var shoulder = Make("Shoulder");
        shoulder.transform.position = new Vector3(0, 1.5f, 0);
        var glove = Make("Glove");
        glove.transform.position = new Vector3(1, 1, 2);
        glove.AddComponent<GloveScript>().shoulder = shoulder.transform;

        var lootSpawn = Make("LootSpawn");
        lootSpawn.transform.position = new Vector3(2, 0, 3);
        lootSpawn.transform.rotation = Quaternion.Euler(0, 90, 0);
        var lootDrop = Make("LootDrop").AddComponent<LootBox>();
        // The loot box chooses among three prefab assets and spawns at LootSpawn, which sits at
        // (2, 0, 3) turned 90 degrees about y.
        lootDrop.Loots = new[] { Asset("Loot1"), Asset("Loot2"), Asset("Loot3") };
        lootDrop.Lootspawn = lootSpawn;

        Make("Spinner").AddComponent<Spin>();

        // The weapon timers and their bars.
        var counter = Make("Counter").AddComponent<CollectibleCounter>();
        // The times fall by 4 from 45 for time02 to 9 for time11, one value for each of the ten
        // bar objects made below.
        counter.time02 = 45; counter.time03 = 41; counter.time04 = 37; counter.time05 = 33; counter.time06 = 29;
        counter.time07 = 25; counter.time08 = 21; counter.time09 = 17; counter.time10 = 13; counter.time11 = 9;
        Make("WeaponBar02").AddComponent<weaponhealths>();
        Make("WeaponBar03").AddComponent<weapon03time>();
        Make("WeaponBar04").AddComponent<weapon04time>();
        Make("WeaponBar05").AddComponent<weapon05time>();
        Make("WeaponBar06").AddComponent<weapon06time>();
        Make("WeaponBar07").AddComponent<weapon07time>();
        Make("WeaponBar08").AddComponent<weapon08time>();
        Make("WeaponBar09").AddComponent<weapon09time>();
        Make("WeaponBar10").AddComponent<weapon10time>();
        Make("WeaponBar11").AddComponent<weapon11time>();

        var zombie = Make("Zombie");
        zombie.AddComponent<Animator>();
        zombie.AddComponent<zombieScript>();

        var ball = Asset("Ball");
        // The spawner receives the Ball asset, not a scene object.
        Make("BallSpawner").AddComponent<spawns>().ball = ball;

        var unhide = Make("UnhideTrigger");
        unhide.AddComponent<Collider>();
        // HiddenBuildings starts inactive, and only the unhide component holds a reference to it.
        unhide.AddComponent<unhide>().hidebuildings = Make("HiddenBuildings", null, false);

        // Enemies: the spawner's prefab and one enemy already in the scene.
        var enemyPrefab = Asset("ZombieEnemy");
        enemyPrefab.tag = "Enemy";
        enemyPrefab.AddComponent<Collider>();
        enemyPrefab.AddComponent<Animator>();
        enemyPrefab.AddComponent<BS_Main_Health>();
        enemyPrefab.AddComponent<EnemyAttack>();
        var enemyManager = Make("EnemyManager").AddComponent<EnemyManager>();
        // The same PlayerHealth is given to GameOverManager further down, so both read one health
        // value.
        enemyManager.playerHealth = health;
        enemyManager.enemy = enemyPrefab;
        enemyManager.spawnPoints = Many("SpawnPoint", 2, null, true).Select(g => g.transform).ToArray();
        // Both spawn points are active roots; the first stays at the origin, and the second is
        // moved to (10, 0, 10).
        enemyManager.spawnPoints[1].position = new Vector3(10, 0, 10);

        var enemy = Make("Enemy");
        enemy.tag = "Enemy";
        enemy.AddComponent<Collider>();
        enemy.AddComponent<Animator>();
        enemy.AddComponent<Animation>();
        // This scene enemy starts at 40 health instead of BS_Main_Health's default of 100.
        enemy.AddComponent<BS_Main_Health>().health = 40;
        enemy.AddComponent<EnemyAttack>();
        // Its marker manager list is two inactive objects, Marker1 and Marker2.
        enemy.AddComponent<EnemyAttacks>().markermanager = Many("Marker", 2);
        var healZone = Make("HealZone");
        healZone.AddComponent<Collider>();
        healZone.AddComponent<EnemyHeal>();

        var hud = Make("HUD");
        hud.AddComponent<Animator>();
        hud.AddComponent<GameOverManager>().playerHealth = health;

        // Gold store and Facebook start-up.
        Make("Purchaser").AddComponent<Purchaser>().Lootcoins = lootCoins;
        var init = Make("FacebookInit").AddComponent<InitFacebook>();
        init.w = 1280;
        init.h = 720;

        // The colour shop, its saved flags and the part painter.
        var saves = Make("PlayerPrefsSaves").AddComponent<PlayerPrefsSaves>();
        var shop = Make("ColorShop");
        // There are 117 colour flags, while Area1Colors holds 116 objects, Color0 to Color115, all
        // inactive children of ColorShop.
        saves.colors = new bool[117];
        saves.Area1Colors = Enumerable.Range(0, 116).Select(i => Make("Color" + i, shop, false)).ToArray();
        saves.Rewardlogo = Make("ColorRewardLogo", null, false);
        saves.Lootcoins = lootCoins;
        // PlayerPrefsSaves points at its own object, and savecolors, Loadsaving and SaveLoad below
        // are all wired to that same object.
        saves.playerprefsobject = saves.gameObject;
        var colorSaves = Make("ColorSaves");
        var saver = colorSaves.AddComponent<savecolors>();
        // The 36 flags line up with the 36 paint materials Paint0 to Paint35 made below.
        saver.Colorid = new bool[36];
        saver.playerprefsobject = saves.gameObject;
        colorSaves.AddComponent<Loadsaving>().playerprefsobject = saves.gameObject;
        Make("SaveLoad").AddComponent<SaveLoad>().PlayerPrefsSaves = saves;

        var paints = Enumerable.Range(0, 36).Select(i => new Material("Paint" + i)).ToArray();
        var changer = Make("ColorChanger").AddComponent<Change_colors>();
        changer.Colors = paints;
        changer.Areas1 = new[] { Painted("BodyPart1", paints[0]), Painted("BodyPart2", paints[0]), Painted("BodyPart3", paints[0]) };
        // All three body parts start painted with Paint0, and the third is switched off.
        changer.Areas1[2].SetActive(false);
        changer.Colorid = new bool[36];
        changer.Colorid2 = new bool[36];
        changer.Colorid3 = new bool[36];
        changer.a1 = true;

        // Triggers in the level.
        var wallGun = Make("WallGun");
        wallGun.AddComponent<Collider>();
        var purchase = wallGun.AddComponent<wallPurchase>();
        purchase.gunPrices = 500;
        // The gun costs 500, and its model starts inactive.
        purchase.guns = Make("WallGunModel", null, false);

        var flare = Make("Flare");
        flare.transform.position = new Vector3(5, 2, 5);
        flare.AddComponent<MeshRenderer>();
        flare.AddComponent<FlareLookAt>();

        var wallMaterial = new Material("Wall");
        var fade = Make("FadeZone");
        fade.AddComponent<Collider>();
        var fadeMat = fade.AddComponent<FadeMat>();
        fadeMat.fadedmat = new Material("Faded");
        fadeMat.MainMat = wallMaterial;
        // Both walls and MainMat are the same Material object, while the faded material is a
        // separate one.
        fadeMat.FadingOBJ = new[] { Painted("Wall1", wallMaterial), Painted("Wall2", wallMaterial) };

        var gloves = Make("Gloves");
        gloves.AddComponent<GloveActiveScript>();
        // GloveActiveScript sits both on Gloves and on its child GloveModel.
        Make("GloveModel", gloves).AddComponent<GloveActiveScript>();

        var ult = Make("UltTimer").AddComponent<UltTIMER>();
        ult.defaulttime = 30;
        ult.ULT = Make("UltButton").AddComponent<Button>();
        ult.cooldown = Make("UltCooldown").AddComponent<Image>();
        // The ult timer starts from 30, and its ready image starts inactive.
        ult.ultimage2 = Make("UltReady", null, false);

        Make("OverlayCanvas").AddComponent<OverlayCanvasController>();
        var dummy = Make("CombatDummy");
        dummy.transform.position = new Vector3(0, 1, 4);
        dummy.AddComponent<Collider>();
        dummy.AddComponent<DemoController>();

        var respawn = Make("WeaponsRespawn").AddComponent<weaponsrespawn>();
        var prefabs = Enumerable.Range(1, 11).Select(i => Asset("WP" + i)).ToArray();
        respawn.WP1 = prefabs[0]; respawn.WP2 = prefabs[1]; respawn.WP3 = prefabs[2]; respawn.WP4 = prefabs[3];
        respawn.WP5 = prefabs[4]; respawn.WP6 = prefabs[5]; respawn.WP7 = prefabs[6]; respawn.WP8 = prefabs[7];
        // prefabs[0] is WP1, and so on up to prefabs[10], which is WP11.
        respawn.WP9 = prefabs[8]; respawn.WP10 = prefabs[9]; respawn.WP11 = prefabs[10];

        var chest = Make("Lootbox").AddComponent<Lootbox>();
        // The three chest items are inactive objects made by Many, not assets.
        chest.itemPrefabs = Many("ChestItem", 3);
        chest.cooldown = Make("ChestCooldown").AddComponent<Image>();
        chest.Lootcoins = lootCoins;
        chest.buyButton = Make("ChestBuyButton").AddComponent<Button>();

        var traps = Make("Traps").AddComponent<traps>();
        var trapObjects = Many("Trap", 6, null, true);
        foreach (var trap in trapObjects) trap.AddComponent<Animation>();
        var trapButtons = Many("TrapButton", 6, null, true);
        var trapLogos = Many("TrapLogo", 6, null, true);
        // Index k in each of the three lists belongs to trap k + 1, so Trap1, TrapButton1 and
        // TrapLogo1 go together. All of them are active, and each trap has an Animation.
        traps.trap1 = trapObjects[0]; traps.trapB1 = trapButtons[0]; traps.traplogo1 = trapLogos[0];
        traps.trap2 = trapObjects[1]; traps.trapB2 = trapButtons[1]; traps.traplogo2 = trapLogos[1];
        traps.trap3 = trapObjects[2]; traps.trapB3 = trapButtons[2]; traps.traplogo3 = trapLogos[2];
        traps.trap4 = trapObjects[3]; traps.trapB4 = trapButtons[3]; traps.traplogo4 = trapLogos[3];
        traps.trap5 = trapObjects[4]; traps.trapB5 = trapButtons[4]; traps.traplogo5 = trapLogos[4];
        traps.trap6 = trapObjects[5]; traps.trapB6 = trapButtons[5]; traps.traplogo6 = trapLogos[5];

        // Weapons with their power charge; the second is not held, so it is switched off.
        var weapons = Make("Weapons");
        var weaponMenu = Make("WeaponMenu");
        for (int i = 1; i <= 2; i++)
        {
            // Weapon1 is the only weapon made active, and both are children of Weapons.
            var weapon = Make("Weapon" + i, weapons, i == 1);
            var power = weapon.AddComponent<WeaponPowerCharge>();
            power.MaxCharge = 120;
            power.MaxChargeIMG = Make("Weapon" + i + "Max", null, false);
            power.weaponcharge = Make("Weapon" + i + "Charge", null, false);
            power.weaponcharge.AddComponent<Image>();
            power.weaponsmenus = weaponMenu;
            var marker = Make("Weapon" + i + "Marker");
            // Each weapon gets its own marker with four inactive particle objects, one for each of
            // BS_Marker_Manager's four levels.
            marker.AddComponent<BS_Marker_Manager>().levelParticles = Many("Weapon" + i + "Particles", 4);
            power.weaponMarkerManager = new[] { marker };
            power.leveltext = Label("Weapon" + i + "Level");
        }
        var charge = Make("MainWeaponCharge").AddComponent<MainWeaponCharge>();
        // The weapons are found again by name after the loop, so these names must match the
        // "Weapon" + i names made above.
        charge.weapons = new[] { Lookup("Weapon1"), Lookup("Weapon2") };
        charge.VikingParticles = new[] { Make("VikingParticles") };
        charge.DeathKnightParticles = new[] { Make("DeathKnightParticles") };
        charge.JokerParticles = new[] { Make("JokerParticles") };
        charge.JuggernautParticles = new[] { Make("JuggernautParticles") };
        // Assassin and PrisonGuard share one particle list here, while Ultimates below keeps them
        // apart.
        charge.AssassinPrisonGuardParticles = new[] { Make("AssassinPrisonGuardParticles") };

        var ultimates = Make("Ultimates").AddComponent<Ultimates>();
        // Every hero and logo starts inactive, one object per hero.
        ultimates.Joker = new[] { Make("JokerHero", null, false) };
        ultimates.jokerlogo = Make("JokerLogo", null, false);
        ultimates.DeathKnight = new[] { Make("DeathKnightHero", null, false) };
        ultimates.DeathKnightlogo = Make("DeathKnightLogo", null, false);
        ultimates.Viking = new[] { Make("VikingHero", null, false) };
        ultimates.Vikinglogo = Make("VikingLogo", null, false);
        ultimates.Juggernaut = new[] { Make("JuggernautHero", null, false) };
        ultimates.Juggernautlogo = Make("JuggernautLogo", null, false);
        ultimates.PrisonGuard = new[] { Make("PrisonGuardHero", null, false) };
        ultimates.PrisonGuardlogo = Make("PrisonGuardLogo", null, false);
        ultimates.Assassin = new[] { Make("AssassinHero", null, false) };
        ultimates.Assassinlogo = Make("AssassinLogo", null, false);
        ultimates.weapons = weapons;
        ultimates.mainplayer = player;

        // Facebook panel and friends leaderboard, with the sign-in service's and game server's data.
        var facebook = Make("FacebookManager").AddComponent<FacebookAndPlayFabFunctions>();
        facebook.DialogLoggedIn = Make("DialogLoggedIn");
        facebook.DialogLoggedOut = Make("DialogLoggedOut");
        facebook.DialogUsername = Label("Username", facebook.DialogLoggedIn);
        facebook.DialogProfilePic = Make("ProfilePic", facebook.DialogLoggedIn);
        facebook.DialogProfilePic.AddComponent<Image>();
        facebook.Leaderboard = Make("Leaderboard");
        facebook.ScrollScoreList = Make("ScrollContent", facebook.Leaderboard);
        for (int i = 1; i <= 25; i++)
        {
            // There are 25 inactive rows named Player (1) to Player (25) under ScrollContent, each
            // with rank, name and score labels and an avatar Image. The names hold spaces, which
            // Host's lookup by longest prefix accepts.
            var row = Make("Player (" + i + ")", facebook.ScrollScoreList, false);
            Label("FriendRank", row);
            Label("FriendName", row);
            Label("FriendScore", row);
            Make("FriendAvatar", row).AddComponent<Image>();
        }
        facebook.Lootcoins = lootCoins;
        facebook.rewardlogo = Make("ShareRewardLogo", null, false);
        facebook.gameTitleId = "5E1A7";
        // HighScore matches the statistic name given to the two PlayFab players below.
        facebook.nameLeaderboard = "HighScore";
        facebook.linkGame = "https://example.com/game";
        facebook.gameTitle = "The game";
        facebook.message = "Come and play with me!";
        facebook.gamePicture = "https://example.com/game.png";
        facebook.url = "https://example.com/invite";
        facebook.urlImage = "https://example.com/invite.png";
        // Account 10001 is friends with 10002 and 10003. AddAccount records friendships in both
        // directions, so listing 10001 again in the next two calls adds nothing new.
        FB.AddAccount("10001", "Alex Stone", "Alex", "10002", "10003");
        FB.AddAccount("10002", "Bea Moss", "Bea", "10001");
        FB.AddAccount("10003", "Cal Reed", "Cal", "10001");
        // The sign-in dialog will sign in account 10001.
        FB.SignInAs = "10001";
        // Only the two friends have HighScore entries, 500 and 250; the signed-in account has
        // none.
        PlayFabClientAPI.AddPlayer("10002", "10002", "HighScore", 500);
        PlayFabClientAPI.AddPlayer("10003", "10003", "HighScore", 250);

        // StartScene runs last, once every object exists and every field above is set.
        Engine.StartScene();
    }

    /// <summary>
    /// Host resolves names through the same Engine.Lookup.
    /// </summary>
    public static GameObject Lookup(string path) => Engine.Lookup(path);
}
