// One short test for each job in shared/JOBS.md, driven through the example's host events.
using System.IO;
using System.Linq;
using System.Text.Json;
using Facebook.Unity;
using PlayFab;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using WeldaRix.FloatingCombatText;
using Xunit;

public class JobTests : GameTest
{
    /// <summary>
    /// Passes when actual lies in the closed range expected ± tolerance; with the default 0.01,
    /// Near(0.5f, a) accepts 0.49 to 0.51.
    /// </summary>
    static void Near(float expected, float actual, float tolerance = 0.01f) => Assert.InRange(actual, expected - tolerance, expected + tolerance);
    /// <summary>
    /// For a unit rotation both vectors have unit length, so the dot product is the cosine of the
    /// angle between the facing and the direction to the target, and 1e-4 allows about 0.8 degrees;
    /// if target equals from.position, normalized gives zero, the dot is 0 and the check fails.
    /// </summary>
    static void Facing(Transform from, Vector3 target) => Near(1, Vector3.Dot(from.forward, (target - from.position).normalized), 1e-4f);

    [Fact]
    public void J01_StartScreenFadesOut()
    {
        var panel = Get<Image>("StartPanel");
        // Fade in UI.cs moves alpha linearly and sets it to the target exactly at the end, so half
        // alpha near 3.76 s marks the fade's midpoint, and 4 s later Equal with 0 can hold with no
        // tolerance.
        Do("wait 3.76");
        Near(0.5f, panel.alpha);
        Do("wait 4");
        Assert.Equal(0, panel.alpha);
    }

    [Fact]
    public void J02_GloveFacesShoulder()
    {
        // One frame lets the glove aim before the first check.
        Do("wait 0.02");
        Facing(Find("Glove").transform, Find("Shoulder").transform.position);
        // Moving the shoulder and waiting another frame shows that the glove aims again after a
        // move, not only at start.
        Find("Shoulder").transform.position = new Vector3(-3, 0, 1);
        Do("wait 0.02");
        Facing(Find("Glove").transform, new Vector3(-3, 0, 1));
    }

    [Fact]
    public void J03_BloomSwitchFlips()
    {
        var bloom = Get<FastMobileBloom>("Main Camera");
        // Each SwitchBloom flips the bloom's enabled flag, so two sends bring it back to its
        // starting true.
        Do("send HotelController SwitchBloom");
        Assert.False(bloom.enabled);
        Do("send HotelController SwitchBloom");
        Assert.True(bloom.enabled);
    }

    [Fact]
    public void J04_LootDropsAtSpawn()
    {
        Do("send LootDrop Spawn");
        // Single throws unless exactly one object is a Loot clone, so no drop or a second drop
        // fails here.
        var loot = Engine.SceneObjects.Single(g => g.name.StartsWith("Loot") && g.name.EndsWith("(Clone)"));
        // Positions are compared as text to two decimals, so float noise below that, such as 2.001
        // against 2, does not fail the test.
        Assert.Equal(Find("LootSpawn").transform.position.ToString(), loot.transform.position.ToString());
        // Degrees folds angles into [0, 360) and turns values within 1e-4 of zero into 0, so a
        // quarter turn about y reads back as "(0, 90, 0)" with no -0 in the text.
        Assert.Equal(new Vector3(0, 90, 0).ToString(), loot.transform.eulerAngles.ToString());
    }

    [Fact]
    public void J05_SpinTurns45DegreesASecond()
    {
        Do("wait 1");
        // eulerAngles.x comes from an arcsine, so it only covers pitches up to 90 degrees; 45
        // after one second is inside that range.
        Near(45, Find("Spinner").transform.eulerAngles.x, 0.1f);
    }

    [Fact]
    public void J06_WeaponBarsFollowCounter()
    {
        var counter = Get<CollectibleCounter>("Counter");
        // Set before the first frame so the bars read it; 22.5 / 45 gives the 0.5 checked last.
        counter.time05 = 22.5f;
        Do("wait 0.02");
        float[] times = { counter.time02, counter.time03, counter.time04, counter.time05, counter.time06, counter.time07, counter.time08, counter.time09, counter.time10, counter.time11 };
        for (int i = 0; i < times.Length; i++)
            Near(times[i] / 45, Find("WeaponBar" + (i + 2).ToString("00")).transform.localScale.x, 1e-5f);
        Near(0.5f, Find("WeaponBar05").transform.localScale.x, 1e-5f);
    }

    [Fact]
    public void J07_ZombieSpeedFollowsVerticalAxis()
    {
        // The host's axis command sets what Input.GetAxis returns, and the Animator's speed must
        // match it exactly, negative values included.
        Do("axis Vertical 0.5", "wait 0.02");
        Assert.Equal(0.5f, Get<Animator>("Zombie").GetFloat("speed"));
        Do("axis Vertical -1", "wait 0.02");
        Assert.Equal(-1f, Get<Animator>("Zombie").GetFloat("speed"));
    }

    [Fact]
    public void J08_DepthBufferAddsDepthAndKeepsModes()
    {
        Do("wait 0.02");
        // The camera must keep the DepthNormals it had and gain Depth.
        Assert.Equal(DepthTextureMode.DepthNormals | DepthTextureMode.Depth, Get<Camera>("Main Camera").depthTextureMode);

        // Restart rebuilds the scene; turning enable off before the first frame leaves
        // DepthNormals alone.
        Restart();
        Get<EnableDepthBuffer>("Main Camera").enable = false;
        Do("wait 0.02");
        Assert.Equal(DepthTextureMode.DepthNormals, Get<Camera>("Main Camera").depthTextureMode);
    }

    [Fact]
    public void J09_BallSpawnerEverySpawnTime()
    {
        // No ball by 2.9 s, one by 3.1 s and two by 6.1 s put the spawn interval at about 3 s,
        // with the first ball after one interval, not at start.
        Do("wait 2.9");
        Assert.Equal(0, Count("Ball(Clone)"));
        Do("wait 0.2");
        Assert.Equal(1, Count("Ball(Clone)"));
        Do("wait 3");
        Assert.Equal(2, Count("Ball(Clone)"));
    }

    [Fact]
    public void J10_BuildingsAppearForThePlayerOnly()
    {
        // An object tagged Enemy leaves the buildings hidden; only Player shows them.
        Do("enter UnhideTrigger Enemy");
        Assert.False(Active("HiddenBuildings"));
        Do("enter UnhideTrigger Player");
        Assert.True(Active("HiddenBuildings"));
    }

    [Fact]
    public void J11_EnemiesSpawnUntilThePlayerDies()
    {
        Do("wait 3.1");
        var enemy = Engine.SceneObjects.Single(g => g.name == "ZombieEnemy(Clone)");
        // Exactly one enemy by 3.1 s, and its position, compared as text, must match one of the
        // two spawn points.
        Assert.Contains(enemy.transform.position.ToString(), new[] { Find("SpawnPoint1").transform.position.ToString(), Find("SpawnPoint2").transform.position.ToString() });
        Do("wait 3");
        Assert.Equal(2, Count("ZombieEnemy(Clone)"));
        // 100 damage kills the player; 6 more seconds, two spawn intervals at the spacing seen
        // above, must add no enemy.
        Get<PlayerHealth>("Player").TakeDamage(100);
        Do("wait 6");
        Assert.Equal(2, Count("ZombieEnemy(Clone)"));
    }

    [Fact]
    public void J12_GameOverWhenHealthIsGone()
    {
        Do("wait 0.02");
        // triggersSet records each trigger the Animator receives, so empty means no GameOver yet
        // at full health.
        Assert.Empty(Get<Animator>("HUD").triggersSet);
        Get<PlayerHealth>("Player").TakeDamage(100);
        Do("wait 0.02");
        Assert.Contains("GameOver", Get<Animator>("HUD").triggersSet);
    }

    [Fact]
    public void J13_FacebookStartSetsScreenAndActivatesApp()
    {
        Do("wait 0.04");
        // Screen.SetResolution stores these four values in static properties, which the tuple
        // reads back.
        Assert.Equal((1280, 720, true, 60), (Screen.width, Screen.height, Screen.fullScreen, Screen.refreshRate));
        Assert.True(FB.IsInitialized);
        // Counts whole log lines equal to the message, so exactly two activations must be logged
        // by the second frame.
        Assert.Equal(2, Engine.log.Count(line => line == "Facebook: app activated"));
    }

    [Fact]
    public void J14_SaveFileHoldsColourFlags()
    {
        // Colour 5 is bought and the flags saved before Restart, which keeps the data folder, so
        // save.txt carries into the new run.
        Do("send PlayerPrefsSaves savecolor 5", "send ColorSaves save");
        Restart();
        Do("wait 0.02");
        using var json = JsonDocument.Parse(File.ReadAllText(Path.Combine(Application.persistentDataPath, "save.txt")));
        var colors = json.RootElement.GetProperty("colors").EnumerateArray().Select(c => c.GetBoolean()).ToArray();
        Assert.Equal(117, colors.Length);
        // The file must hold 117 flags with only index 5 set; Where lists the indices whose flag
        // is true.
        Assert.Equal(new[] { 5 }, Enumerable.Range(0, 117).Where(i => colors[i]));
    }

    [Fact]
    public void J15_WallGunBoughtWithE()
    {
        // 600 less the gun's price leaves the 100 checked below, so the price is 500.
        StartWithCoins(600);
        Do("enter WallGun Player", "key e", "wait 0.02");
        Assert.True(Active("WallGunModel"));
        Assert.Equal(100, Get<LootCoins>("LootCoins").FINALLoot_Coins);
        Assert.Equal(("100", "100"), (Label("CoinsText"), Label("CoinsText2")));
        Assert.Equal(100, PlayerPrefs.GetInt("FINALLoot_Coins"));
        // SendMessage logs "has no receiver" when a message sent with RequireReceiver reaches no
        // method, so none of the purchase's messages went unanswered.
        Assert.False(Logged("has no receiver"));
    }

    [Fact]
    public void J16_FlareFacesCameraWhileVisible()
    {
        Do("wait 0.04");
        var flare = Find("Flare").transform;
        var camera = Find("Main Camera").transform;
        // After two frames the flare must face the camera's starting position.
        Facing(flare, camera.position);
        camera.position = new Vector3(5, 2, 10);
        Do("wait 0.02");
        var before = flare.rotation;
        camera.position = new Vector3(20, 0, 20);
        Do("wait 0.02");
        // Equal compares the four quaternion fields exactly, so any turn after the move to (20, 0,
        // 20) fails the test.
        Assert.Equal(before, flare.rotation);
    }

    [Fact]
    public void J17_WallsFadeForThePlayer()
    {
        Do("enter FadeZone Enemy");
        // An Enemy entering leaves Wall1's material named Wall.
        Assert.Equal("Wall", Get<MeshRenderer>("Wall1").material.name);
        Do("enter FadeZone Player");
        Assert.Equal(("Faded", "Faded"), (Get<MeshRenderer>("Wall1").material.name, Get<MeshRenderer>("Wall2").material.name));
        // Leaving restores the Wall material on both walls.
        Do("exit FadeZone Player");
        Assert.Equal(("Wall", "Wall"), (Get<MeshRenderer>("Wall1").material.name, Get<MeshRenderer>("Wall2").material.name));
    }

    [Fact]
    public void J18_EnemyHealsInsideTheZone()
    {
        var health = Get<BS_Main_Health>("Enemy");
        // One second inside the zone must set the bonus flag and bring health to 45 within 0.1.
        Do("enter HealZone Enemy", "wait 1");
        Assert.True(health.HPBonus);
        Assert.InRange(health.health, 44.9f, 45.1f);
        // One more second after leaving must clear the flag and keep health in the same range, so
        // healing neither goes on nor reverses.
        Do("exit HealZone Enemy", "wait 1");
        Assert.False(health.HPBonus);
        Assert.InRange(health.health, 44.9f, 45.1f);
    }

    [Fact]
    public void J19_GloveFlagNeedsAChildGlove()
    {
        var gloves = Get<GloveActiveScript>("Gloves");
        Do("send Gloves changebooltrue");
        Assert.True(gloves.gloveActive);
        Do("send Gloves changeboolfalse");
        Assert.False(gloves.gloveActive);
        // With GloveModel inactive, changebooltrue must leave the flag false.
        Find("GloveModel").SetActive(false);
        Do("send Gloves changebooltrue");
        Assert.False(gloves.gloveActive);
    }

    [Fact]
    public void J20_UltimateCooldown()
    {
        var button = Get<Button>("UltButton");
        var fill = Get<Image>("UltCooldown");
        // Half fill at 15 s puts the full cooldown at 30 s; by 30.1 s the button is interactable
        // and UltReady shows.
        Do("wait 15");
        Assert.False(button.interactable);
        Assert.False(Active("UltReady"));
        Near(0.5f, fill.fillAmount);
        Do("wait 15.1");
        Assert.True(button.interactable);
        Assert.True(Active("UltReady"));
        // After use the fill holds exactly 0 for 14.9 s; 0.3 s later it has started rising but
        // stays within 0.02 of 0, and 30 s more bring the button back.
        Do("send UltTimer useUltimate", "wait 14.9");
        Assert.False(button.interactable);
        Assert.Equal(0, fill.fillAmount);
        Do("wait 0.3");
        Near(0, fill.fillAmount, 0.02f);
        Assert.NotEqual(0, fill.fillAmount);
        Do("wait 30");
        Assert.True(button.interactable);
    }

    [Fact]
    public void J21_EnemyAttackPose()
    {
        var animation = Get<Animation>("Enemy");
        // Entering plays the attacks clip and shows both markers; leaving returns to idle and
        // hides them.
        Do("enter Enemy Player");
        Assert.True(animation.IsPlaying("attacks"));
        Assert.True(Active("Marker1") && Active("Marker2"));
        Do("exit Enemy Player");
        Assert.True(animation.IsPlaying("idle"));
        Assert.False(Active("Marker1") || Active("Marker2"));
    }

    [Fact]
    public void J22_FloatingCombatText()
    {
        // Keys 1 to 4 each add one label under OverlayCanvas, with a frame after each so the
        // labels appear in key order.
        Do("key Alpha1", "wait 0.02", "key Alpha2", "wait 0.02", "key Alpha3", "wait 0.02", "key Alpha4", "wait 0.02");
        // Transform enumerates a copy of its children in the order they were added; Cast is needed
        // because that enumerator is not generic.
        var labels = Find("OverlayCanvas").transform.Cast<Transform>().Select(t => (t.name, text: t.GetComponent<Text>().text)).ToArray();
        Assert.Equal(new[] { "Miss", "Hit", "CriticalHit", "Heal" }, labels.Select(l => l.name));
        Assert.Equal("MISS", labels[0].text);
        Assert.InRange(int.Parse(labels[1].text), 13, 20);
        Assert.InRange(int.Parse(labels[2].text), 26, 40);
        // A critical hit must be even and within 26 to 40, twice the 13 to 20 range of a plain
        // hit.
        Assert.Equal(0, int.Parse(labels[2].text) % 2);
        Assert.InRange(int.Parse(labels[3].text), 13, 20);
        // Labels start at the dummy's position.
        Assert.Equal(Find("CombatDummy").transform.position.ToString(), Find("OverlayCanvas/Miss").transform.position.ToString());

        // Mouse buttons 2, 1 and 0 on the dummy must add Miss, Heal, then Hit or CriticalHit.
        Do("mouse CombatDummy 2", "wait 0.02", "mouse CombatDummy 1", "wait 0.02", "mouse CombatDummy 0", "wait 0.02");
        // Skip(4) passes over the four labels made by the keys.
        var names = Find("OverlayCanvas").transform.Cast<Transform>().Skip(4).Select(t => t.name).ToArray();
        Assert.Equal("Miss", names[0]);
        Assert.Equal("Heal", names[1]);
        Assert.Contains(names[2], new[] { "Hit", "CriticalHit" });
    }

    [Fact]
    public void J23_EnemyDamagesThePlayerInRange()
    {
        var player = Get<PlayerHealth>("Player");
        // No damage after 0.3 s in range, 10 by 0.6 s.
        Do("enter Enemy Player", "wait 0.3");
        Assert.Equal(100, player.currentHealth);
        Do("wait 0.3");
        Assert.Equal(90, player.currentHealth);
        // Two seconds out of range take no more health and set no trigger.
        Do("exit Enemy Player", "wait 2");
        Assert.Equal(90, player.currentHealth);
        Assert.Empty(Get<Animator>("Enemy").triggersSet);
        // Five seconds back in range take the remaining 90 down to 0 and set PlayerDead.
        Do("enter Enemy Player", "wait 5");
        Assert.Equal(0, player.currentHealth);
        Assert.Contains("PlayerDead", Get<Animator>("Enemy").triggersSet);
    }

    [Fact]
    public void J24_CoinWallet()
    {
        StartWithCoins(250);
        Assert.Equal(("250", "250"), (Label("CoinsText"), Label("CoinsText2")));
        var coins = Get<LootCoins>("LootCoins");
        SumScore.Score = 300;
        // 250 - 100 - 30 = 120, so the payment of 400, more than the 250 held, changes nothing.
        Do("send LootCoins payLC 400", "send LootCoins payLC 100", "send LootCoins payLC 30", "send LootCoins updateCoinsText");
        Assert.Equal(("120", "120"), (Label("CoinsText"), Label("CoinsText2")));
        // openlootbox takes 100 of the 120, and giveLC with Score at 300 raises the 20 left to 60
        // and stores 300 as HighScore.
        Do("send Lootbox openlootbox 100", "send LootCoins giveLC");
        Assert.Equal(60, coins.FINALLoot_Coins);
        Assert.Equal(300, PlayerPrefs.GetInt("HighScore"));
        // freelc adds 70 to the 60; both the 130 and HighScore must survive Restart.
        Do("send LootCoins freelc 70");
        Restart();
        Do("wait 0.02");
        Assert.Equal(("130", "130"), (Label("CoinsText"), Label("CoinsText2")));
        Assert.Equal(300, PlayerPrefs.GetInt("HighScore"));
    }

    [Fact]
    public void J25_WeaponRespawnCopiesThePrefab()
    {
        for (int i = 1; i <= 11; i++)
        {
            // Each spawnWP message must make exactly one clone of its prefab; names match in full,
            // so WP1(Clone) and WP11(Clone) stay apart.
            Do("send WeaponsRespawn spawnWP" + i);
            Assert.Equal(1, Count("WP" + i + "(Clone)"));
        }
    }

    [Fact]
    public void J26_LootChest()
    {
        StartWithCoins(150);
        // 150 - 100 leaves 50; exactly one of three chest items shows and the buy button locks.
        Do("send Lootbox openlootbox 100");
        Assert.Equal(1, Enumerable.Range(1, 3).Count(i => Active("ChestItem" + i)));
        Assert.Equal(("50", "50"), (Label("CoinsText"), Label("CoinsText2")));
        Assert.Equal(50, PlayerPrefs.GetInt("FINALLoot_Coins"));
        Assert.False(Get<Button>("ChestBuyButton").interactable);
        Do("wait 15");
        // Half fill at 15 s gives a 30 s cooldown.
        Near(0.5f, Get<Image>("ChestCooldown").fillAmount);
        Do("send Lootbox resetlootbox");
        Assert.Equal(0, Enumerable.Range(1, 3).Count(i => Active("ChestItem" + i)));
        Assert.True(Get<Button>("ChestBuyButton").interactable);
        // resetlootbox hides the items and frees the button but leaves the cooldown running: at 15
        // + 7.5 = 22.5 s the fill is 22.5 / 30 = 0.75.
        Do("wait 7.5");
        Near(0.75f, Get<Image>("ChestCooldown").fillAmount);
    }

    [Fact]
    public void J27_FreeChestForAFinishedVideo()
    {
        StartWithCoins(30);
        // A free chest shows an item and locks the button but leaves the 30 coins untouched.
        Do("send Lootbox freelootbox", "wait 0.02");
        Assert.Equal(1, Enumerable.Range(1, 3).Count(i => Active("ChestItem" + i)));
        Assert.Equal(30, Get<LootCoins>("LootCoins").FINALLoot_Coins);
        Assert.False(Get<Button>("ChestBuyButton").interactable);
    }

    [Fact]
    public void J28_TrapsPlayAndComeBack()
    {
        for (int i = 1; i <= 6; i++) Do("send Traps playtrap" + i);
        for (int i = 1; i <= 6; i++)
        {
            Assert.False(Active("TrapButton" + i) || Active("TrapLogo" + i));
            Assert.True(Get<Animation>("Trap" + i).IsPlaying("trap"));
        }
        // Logos return between 149.9 and 150.1 s, about 150 s after the traps play.
        Do("wait 149.9");
        Assert.False(Active("TrapLogo1"));
        Do("wait 0.2");
        Assert.All(Enumerable.Range(1, 6), i => Assert.True(Active("TrapLogo" + i)));
    }

    [Fact]
    public void J29_WeaponPowerLevels()
    {
        var marker = Get<BS_Marker_Manager>("Weapon1Marker");
        Do("send Weapon1 activeChargeLogo");
        int level = 0;
        // Cumulative charge goes 31, 61, 91, 120; each step must raise one level, add 5 damage to
        // the base 10 and show that level's particles.
        foreach (var points in new[] { 31, 30, 30, 29 })
        {
            Do("send Weapon1 addcharge " + points, "wait 0.02");
            level++;
            Assert.Equal("Level " + level, Label("Weapon1Level"));
            Assert.Equal(10 + 5 * level, marker._damage);
            Assert.True(Active("Weapon1Particles" + level));
        }
        // At 120 the bar is full and the max marker shows; 10 more points leave the damage at 30.
        Assert.Equal(1, Get<Image>("Weapon1Charge").fillAmount);
        Assert.True(Active("Weapon1Max"));
        Do("send Weapon1 addcharge 10", "wait 0.02");
        Assert.Equal(30, marker._damage);
    }

    [Fact]
    public void J30_ChargeRoutingAndHeroParticles()
    {
        Do("send Weapon1 activeChargeLogo");
        // Weapon1 is readied by message and Weapon2 by a direct call, yet the 40 points must land
        // on Weapon1 only.
        Get<WeaponPowerCharge>("Weapon2").activeChargeLogo();
        Do("send MainWeaponCharge addcharge 40");
        Assert.Equal((40f, 0f), (Get<WeaponPowerCharge>("Weapon1").charge, Get<WeaponPowerCharge>("Weapon2").charge));
        // Setactivefalse must hide Weapon1's charge bar and leave Weapon2's.
        Do("send MainWeaponCharge Setactivefalse");
        Assert.False(Active("Weapon1Charge"));
        Assert.True(Active("Weapon2Charge"));

        string[] heroes = { "Viking", "DeathKnight", "Joker", "Juggernaut", "AssassinPrisonGuard" };
        foreach (var hero in heroes)
        {
            Do("send MainWeaponCharge " + hero + "ParticlesACTIVE");
            // Each hero's call must leave its own particles on and every other hero's off.
            Assert.Equal(new[] { hero }, heroes.Where(h => Active(h + "Particles")));
        }
    }

    [Fact]
    public void J31_UltimatesAndEmblems()
    {
        var movement = Get<PlayerMovement>("Player");
        var health = Get<BS_Main_Health>("Player");
        // Starting at 50 makes the ultimates' heal to 100 visible.
        health.health = 50;
        Do("send Ultimates Ujoker", "send Ultimates UAssassin", "send Ultimates Ujuggernaut", "send Ultimates UPrisonGuard");
        Assert.True(Active("JokerHero") && Active("AssassinHero") && Active("JuggernautHero") && Active("PrisonGuardHero"));
        Assert.False(Active("Weapons"));
        Assert.Equal(10, movement.speed);
        Assert.Equal(100, health.health);
        Assert.True(health.HPBonus);
        // After 15.02 s the four heroes end, the weapons return, speed drops back to 6 and the
        // bonus clears.
        Do("wait 15.02");
        Assert.False(Active("JokerHero") || Active("AssassinHero") || Active("JuggernautHero") || Active("PrisonGuardHero"));
        Assert.True(Active("Weapons"));
        Assert.Equal(6, movement.speed);
        Assert.False(health.HPBonus);

        string[] emblems = { "Assassin", "Joker", "Viking", "DeathKnight", "PrisonGuard", "Juggernaut" };
        // Button names follow no single pattern, so they sit in a list parallel to the emblems;
        // each must leave only its own emblem logo active.
        string[] buttons = { "LOGOAssassin", "LOGOjoker", "LOGOVikinglogo", "LOGODeathKnightlogo", "LOGOPrisonGuardlogo", "LOGOJuggernautlogo" };
        for (int i = 0; i < emblems.Length; i++)
        {
            Do("send Ultimates " + buttons[i]);
            Assert.Equal(new[] { emblems[i] }, emblems.Where(e => Active(e + "Logo")));
        }
    }

    [Fact]
    public void J32_GoldStore()
    {
        Do("wait 0.04");
        // The store must log its six product ids in this order once it starts.
        Assert.True(Logged("Store initialising with 6 products: gold100, gold500, gold1000, gold2500, 5000, gold2500promo"));
        Assert.True(Logged("OnInitialized: PASS"));
        // Payments are declined until ApprovePaymentsForTest, so the first purchase fails and adds
        // no coins.
        Do("send Purchaser Buy100gold", "wait 0.02");
        Assert.True(Logged("OnPurchaseFailed: FAIL. Product: 'gold100', PurchaseFailureReason: PaymentDeclined"));
        Assert.Equal(0, Get<LootCoins>("LootCoins").FINALLoot_Coins);

        UnityPurchasing.ApprovePaymentsForTest();
        // With payments approved, 500 gold takes the balance from 0 to 500, both shown and saved.
        Do("send Purchaser Buy500gold", "wait 0.02");
        Assert.Equal(("500", "500"), (Label("CoinsText"), Label("CoinsText2")));
        Assert.Equal(500, PlayerPrefs.GetInt("FINALLoot_Coins"));

        Do("send Purchaser RestorePurchases");
        // Restore is refused because Application.platform is fixed to LinuxPlayer.
        Assert.True(Logged("RestorePurchases FAIL. Not supported on this platform. Current = LinuxPlayer"));
    }

    [Fact]
    public void J33_FacebookSignIn()
    {
        // By 0.2 s sign-in has finished: the logged-in dialog shows the greeting and a 100 by 100
        // avatar, PlayFab's display name for id 10001 is that id, and the PlayFab flag is set.
        Do("wait 0.2");
        Assert.True(Active("DialogLoggedIn"));
        Assert.False(Active("DialogLoggedOut"));
        Assert.Equal("Hello Alex", Label("Username"));
        var avatar = Get<Image>("ProfilePic").sprite;
        Assert.Equal((100, 100), (avatar.texture.width, avatar.texture.height));
        Assert.Equal("10001", PlayFabClientAPI.DisplayNameOf("10001"));
        Assert.True(FacebookAndPlayFabInfo.isLoggedOnPlayFab);
    }

    [Fact]
    public void J34_ScoreAndFriendsLeaderboard()
    {
        PlayerPrefs.SetInt("HighScore", 300);
        // A saved high score of 300 must reach PlayFab as the HighScore statistic for id 10001
        // within 0.3 s.
        Do("wait 0.3");
        Assert.Equal(300, PlayFabClientAPI.StatisticOf("10001", "HighScore"));
        // Rows must rank friends by score from the highest, 500, 300, 250, each with an avatar,
        // and leave no fourth row.
        string[][] rows = { new[] { "1", "Bea Moss", "500" }, new[] { "2", "Alex Stone", "300" }, new[] { "3", "Cal Reed", "250" } };
        for (int i = 0; i < rows.Length; i++)
        {
            var row = "ScrollContent/Player (" + (i + 1) + ")/";
            Assert.True(Active("ScrollContent/Player (" + (i + 1) + ")"));
            Assert.Equal(rows[i], new[] { Label(row + "FriendRank"), Label(row + "FriendName"), Label(row + "FriendScore") });
            Assert.NotNull(Get<Image>(row + "FriendAvatar").sprite);
        }
        Assert.False(Active("ScrollContent/Player (4)"));
        Assert.True(FacebookAndPlayFabInfo.leaderboardLoaded);
    }

    [Fact]
    public void J35_ShareRewardOnce()
    {
        Do("wait 0.2");
        Assert.True(Active("ShareRewardLogo"));
        // Sharing hides the reward logo at once; about a second later 1000 coins are paid and the
        // link is logged.
        Do("send FacebookManager ShareWithFacebook");
        Assert.False(Active("ShareRewardLogo"));
        Do("wait 1.02");
        Assert.Equal(("1000", "1000"), (Label("CoinsText"), Label("CoinsText2")));
        Assert.True(Logged("Facebook: shared link https://example.com/game"));

        // After Restart on the same data a second share pays nothing, so the one-time reward is
        // kept across runs.
        Restart();
        Do("wait 0.2", "send FacebookManager ShareWithFacebook", "wait 1.1");
        Assert.False(Active("ShareRewardLogo"));
        Assert.Equal(1000, Get<LootCoins>("LootCoins").FINALLoot_Coins);
    }

    [Fact]
    public void J36_InviteAndLogOut()
    {
        // Invite must log success and leave the first leaderboard row shown.
        Do("wait 0.3", "send FacebookManager Invite", "wait 0.02");
        Assert.True(Logged("Success on Invite"));
        Assert.True(Active("ScrollContent/Player (1)"));
        // Logout shows the logged-out dialog, hides the logged-in one, the leaderboard and its
        // first row, and ends the Facebook session.
        Do("send FacebookManager LogoutFB");
        Assert.True(Active("DialogLoggedOut"));
        Assert.False(Active("DialogLoggedIn") || Active("Leaderboard"));
        Assert.False(Active("ScrollContent/Player (1)"));
        Assert.False(FB.IsLoggedIn);
        // Sharing while logged out only logs a message and pays no coins.
        Do("send FacebookManager ShareWithFacebook", "wait 1.1");
        Assert.True(Logged("Can not share with Facebook without login."));
        Assert.Equal(0, Get<LootCoins>("LootCoins").FINALLoot_Coins);
    }

    [Fact]
    public void J37_ColourShop()
    {
        StartWithCoins(0);
        // With 0 coins, savecolor 5 must leave only Color5 shown among Color0 to Color115.
        Do("send PlayerPrefsSaves savecolor 5", "wait 0.02");
        Assert.Equal(new[] { 5 }, Enumerable.Range(0, 116).Where(i => Active("Color" + i)));
        // Saving colour 5 a second time pays 50 coins and shows the reward logo, which hides again
        // after about 3 s.
        Do("send PlayerPrefsSaves savecolor 5");
        Assert.Equal(("50", "50"), (Label("CoinsText"), Label("CoinsText2")));
        Assert.Equal(50, PlayerPrefs.GetInt("FINALLoot_Coins"));
        Assert.True(Active("ColorRewardLogo"));
        Do("wait 3.02");
        Assert.False(Active("ColorRewardLogo"));
    }

    [Fact]
    public void J38_ColourFlagsSurviveARestart()
    {
        Do("send PlayerPrefsSaves savecolor 7", "send ColorSaves save");
        // Saving colour 7 stores 1 under the key colors[7].
        Assert.Equal(1, PlayerPrefs.GetInt("colors[7]"));
        // After Restart the flag is read back into colors[7] and Color7 shows.
        Restart();
        Do("wait 0.04");
        Assert.True(Get<PlayerPrefsSaves>("PlayerPrefsSaves").colors[7]);
        Assert.True(Active("Color7"));
    }

    [Fact]
    public void J39_PaintParts()
    {
        // Painting area 1 with colour 7 must set only Colorid[7] of the first 36 and give Paint7
        // to the first two body parts, leaving BodyPart3 at Paint0.
        Do("send ColorChanger changearea1color 7");
        var changer = Get<Change_colors>("ColorChanger");
        Assert.Equal(new[] { 7 }, Enumerable.Range(0, 36).Where(i => changer.Colorid[i]));
        Assert.Equal(("Paint7", "Paint7", "Paint0"), (Get<MeshRenderer>("BodyPart1").material.name, Get<MeshRenderer>("BodyPart2").material.name, Get<MeshRenderer>("BodyPart3").material.name));
        // Once BodyPart3 is active, applycostumcolors gives it Paint7 too.
        Find("BodyPart3").SetActive(true);
        Do("send ColorChanger applycostumcolors");
        Assert.Equal("Paint7", Get<MeshRenderer>("BodyPart3").material.name);
    }
}
