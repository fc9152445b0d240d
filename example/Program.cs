// The start: does the Unity host's part for the game's two scenes. It builds the objects each scene
// holds, wired as the inspector would wire them, runs frames, calls what the buttons and the rest of
// the game call, and prints what a player would see.
using System;
using System.Linq;
using GoogleMobileAds.Api;
using GooglePlayGames;
using UnityEngine;

/// <summary>
/// Each section builds its objects, runs frames and prints. The sections share PlayerPrefs, which
/// they both read and write, so a later section can see what an earlier one saved, and reordering
/// them changes the output.
/// </summary>
internal static class Program
{
    static void Main()
    {
        // Each run starts as a first install.
        PlayerPrefs.DeleteAll();
        MenuScene();
        // Host.Reset runs between the two scenes while PlayerPrefs are kept, so the game scene
        // starts from whatever the menu scene saved rather than from a first install.
        Host.Reset();
        GameScene();
    }

    static void Print(string line) => Console.WriteLine(line);

    /// <summary>An object to wire as the inspector would; SetActive(true) then wakes its components.</summary>
    internal static GameObject Inactive(string name)
    {
        GameObject o = new GameObject(name);
        // Callers add components and fill their fields before calling SetActive(true). On an
        // active object Unity wakes a component as soon as it is added, before any field could be
        // set.
        o.SetActive(false);
        return o;
    }

    /// <summary>
    /// The new object is active, so the component wakes as it is added; use Inactive when fields
    /// must be set before that.
    /// </summary>
    internal static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    internal static void Frames(int count, float seconds = 0.1f)
    {
        // Game time moves by count × seconds, so Frames(3) is 0.3 s and Frames(10, 3) is 30 s.
        for (int i = 0; i < count; i++) Host.Frame(seconds);
    }

    internal static BankView BankPopup()
    {
        GameObject popup = Inactive("BankPopup");
        BankView bankView = popup.AddComponent<BankView>();
        bankView.MoneyLabels = new[] { Add<UILabel>("MoneyLabel") };
        bankView.GoldLabels = new[] { Add<UILabel>("GoldLabel") };
        // The tween's to keeps TweenScale's default of one, so factor 0 gives zero scale and
        // factor 1 gives full size. At 0.1 s a frame the factor moves 0.1 / 0.3 ≈ 0.33 per frame,
        // so three frames make a full run.
        bankView.TweenHide = popup.AddComponent<TweenScale>();
        bankView.TweenHide.from = Vector3.zero;
        bankView.TweenHide.duration = 0.3f;
        popup.SetActive(true);
        return bankView;
    }

    internal static IS_GameExchange Exchange()
    {
        GameObject exchangeObject = Inactive("Exchange");
        IS_GameExchange exchange = exchangeObject.AddComponent<IS_GameExchange>();
        // LBGold is handed over as a GameObject, and the section below reads its UILabel back with
        // GetComponent, so the label must sit on that same object.
        exchange.LBGold = Add<UILabel>("LBGold").gameObject;
        exchange.Dialog = Inactive("Dialog");
        exchange.Money = new[] { 100, 220, 600, 1300, 2800, 4500, 6400 };
        exchangeObject.SetActive(true);
        return exchange;
    }

    /// <summary>The guide with its arrow, an orthographic UI camera and a panel on each button.</summary>
    internal static IS_GameGuide Guide()
    {
        GameObject guideObject = Inactive("Guide");
        IS_GameGuide guide = guideObject.AddComponent<IS_GameGuide>();
        Camera uiCamera = Add<Camera>("UICamera");
        uiCamera.orthographic = true;
        uiCamera.orthographicSize = 1;
        guide.UICamera = uiCamera.gameObject;
        guide.Arrow = new GameObject("Arrow");
        // Every button gets a UIPanel so the guide section can find all of them with
        // FindObjectsOfType<UIPanel> and read each one's depth.
        GameObject Panel(string name) => Add<UIPanel>(name).gameObject;
        guide.btnPlay = Panel("btnPlay");
        guide.btnBuy = Panel("btnBuy");
        guide.btnEquipPrimaryGun = Panel("btnEquipPrimaryGun");
        guide.btnEquipSecondaryGun = Panel("btnEquipSecondaryGun");
        guide.btnAUG = Panel("btnAUG");
        guide.NextShop = Panel("NextShop");
        guide.NextUpgrade = Panel("NextUpgrade");
        guide.Play = Panel("Play");
        guide.BackUpgrade = Panel("BackUpgrade");
        guide.BackShop = Panel("BackShop");
        guide.Shop = Panel("Shop");
        guide.btnPlayShop = Panel("btnPlayShop");
        guideObject.SetActive(true);
        return guide;
    }

    internal static UIToggle Vibrate()
    {
        GameObject vibrateObject = Inactive("Vibrate");
        UIToggle toggle = vibrateObject.AddComponent<UIToggle>();
        // The toggle and its VibrateControl share one object, which is switched on only after
        // ToggleButton is set.
        vibrateObject.AddComponent<VibrateControl>().ToggleButton = toggle;
        vibrateObject.SetActive(true);
        return toggle;
    }

    static void MenuScene()
    {
        Print("== Menu scene");

        Print("-- 1. Bank");
        BankView bankView = BankPopup();
        GameObject popup = bankView.gameObject;
        UILabel moneyLabel = bankView.MoneyLabels[0], goldLabel = bankView.GoldLabels[0];
        // One frame runs before the labels are read, so code that runs on the first frame has had
        // its turn to fill them.
        Host.Frame(0.1f);
        // Reads the labels when called, not when made, so calling it again after the exchanges
        // shows their current text.
        Action labels = () => Print($"   money label {moneyLabel.text}, gold label {goldLabel.text}");
        labels();
        bankView.ShowPopup();
        // Three frames of 0.1 s add up to the popup tween's 0.3 s duration, enough for a full run
        // in either direction.
        Frames(3);
        Print($"ShowPopup: popup scale {popup.transform.localScale}");
        bankView.HidePopup();
        Frames(3);
        Print($"HidePopup: popup scale {popup.transform.localScale}");

        Print("-- 2. Exchange gold for money");
        IS_GameExchange exchange = Exchange();
        GameObject dialog = exchange.Dialog;
        Host.Frame(0.1f);
        UILabel lbGold = exchange.LBGold.GetComponent<UILabel>();
        Print($"Start: LBGold {lbGold.text}");
        // Each amount is chosen and then confirmed with Exchange. The dialog and both labels are
        // printed after each confirmation, so the smaller and the larger amount can be compared.
        exchange.ExchangeX5();
        Print($"ExchangeX5: LBGold {lbGold.text}");
        exchange.Exchange();
        Print($"Exchange: Dialog shown {dialog.activeSelf}");
        labels();
        exchange.ExchangeX40();
        Print($"ExchangeX40: LBGold {lbGold.text}");
        exchange.Exchange();
        Print($"Exchange: Dialog shown {dialog.activeSelf}");
        labels();

        Print("-- 3. First-run guide");
        IS_GameGuide guide = Guide();
        // Collected once, right after Guide(), so the array holds the twelve button panels made
        // there; nothing created later is in it.
        UIPanel[] panels = UnityEngine.Object.FindObjectsOfType<UIPanel>();
        Action<string> step = what =>
        {
            // Names the panels whose depth is 31 at this moment, so each printout shows which
            // buttons the last guide call changed.
            string raised = string.Join(" ", Array.FindAll(panels, p => p.depth == 31).Select(p => p.gameObject.name));
            Print($"{what}: arrow at {guide.Arrow.transform.position}, panels at depth 31: {raised}");
        };
        // One frame lets the guide's first-frame code run on the cleared PlayerPrefs, which is the
        // first-run case printed next.
        Host.Frame(0.1f);
        step("Start (first run)");
        guide.Buy();
        step("Buy");
        guide.Equip();
        step("Equip");
        guide.BtnNext();
        step("BtnNext");
        guide.BtnNextUpgarde();
        step("BtnNextUpgarde");
        guide.BtnPlayGame();
        step("BtnPlayGame");
        guide.BtnPlay();
        // PlayerPrefs were cleared at the start of Main, so any FirtsGame value printed here was
        // written during this run.
        step($"BtnPlay (FirtsGame {PlayerPrefs.GetInt("FirtsGame")})");
        // Called after the guide's last step, to show what the same button does once the guide is
        // over.
        guide.BtnPlayShop();
        step("BtnPlayShop after the guide");

        Print("-- 4. Gun upgrade values");
        // Saved before the panel is switched on, so its start-up code finds these values under
        // SSG08, the NameGun set below.
        PlayerPrefs.SetFloat("SSG08UpgradeDamage", 15);
        PlayerPrefs.SetFloat("SSG08UpgradeAccuracy", 20);
        PlayerPrefs.SetFloat("SSG08UpgradeZoom", 2);
        GameObject upgradeObject = Inactive("UpgradePanel");
        upgradeObject.AddComponent<IS_GameValueUprade>().NameGun = "SSG08";
        upgradeObject.SetActive(true);
        Host.Frame(0.1f);
        IS_GameGetSet getset = new IS_GameGetSet();
        Action upgrades = () => Print($"   SSG08 damage +{getset.UpradeDamage}, accuracy {getset.UpgradeAccuracy}, zoom +{getset.UpgradeZoom}");
        upgrades();
        // Only damage changes, to 30. Turning the panel off and on runs its activation code again,
        // so the second printout shows whether it rereads the saved value; accuracy and zoom were
        // not changed.
        PlayerPrefs.SetFloat("SSG08UpgradeDamage", 30);
        upgradeObject.SetActive(false);
        upgradeObject.SetActive(true);
        Print("After an upgrade is saved and the panel is shown again:");
        upgrades();

        Print("-- 5. SSG08 damage and zoom");
        // Saved before the component is switched on, so its Awake has these values to load.
        PlayerPrefs.SetInt("SSG08Damage", 40);
        PlayerPrefs.SetInt("SSG08Zoom", 3);
        GameObject ssg08 = Inactive("SSG08Sliders");
        ssg08.AddComponent<IS_Game_SSG08_Save>();
        ssg08.SetActive(true);
        // IS_GameSliderGetSet keeps damage and max zoom in static fields, so this new instance
        // reads exactly what the component stored.
        IS_GameSliderGetSet sliders = new IS_GameSliderGetSet();
        Print($"Awake: damage {sliders.Damage}, max zoom {sliders.MaxZoom}");
        // Written through the same static field the component sees. One frame then gives the
        // component its chance to save, and SSG08Zoom is printed beside it for comparison.
        sliders.Damage = 55;
        Host.Frame(0.1f);
        Print($"Damage set to 55, a frame later saved: SSG08Damage {PlayerPrefs.GetInt("SSG08Damage")}, SSG08Zoom {PlayerPrefs.GetInt("SSG08Zoom")}");

        Print("-- 6. Vibration setting");
        UIToggle toggle = Vibrate();
        Host.Frame(0.1f);
        Print($"Start: toggle {toggle.value}");
        // UIToggle.value runs onChange only when the value actually changes. It starts false, so
        // true and then false give exactly two runs, each followed by a read of the saved key.
        toggle.value = true;
        Print($"Toggled on: saved {PlayerPrefs.GetInt(GameConfig.KEY_ENABLE_VIBRATE)}");
        toggle.value = false;
        Print($"Toggled off: saved {PlayerPrefs.GetInt(GameConfig.KEY_ENABLE_VIBRATE)}");

        Print("-- 7. Ads");
        GameObject adsObject = Inactive("Admob");
        // Debug is set before the object is switched on, so it is already in place when the
        // component wakes.
        adsObject.AddComponent<InitAdmobView>().Debug = true;
        adsObject.SetActive(true);
        Host.Frame(0.1f);
        // shown[^1] is the last entry, so at least one ad must have been shown before the first
        // call.
        Action<string> ads = what => Print($"{what}: ads shown {InterstitialAd.shown.Count}, last {InterstitialAd.shown[^1]}");
        ads("Start");
        // In the ad stub a shown ad is no longer loaded, and MyAdmobInterstitial.Show loads the
        // next one straight after, which the stub completes at once. Whether a call shows an ad
        // then depends on the time since the last showing, measured against the minimum seconds.
        AdmobManager.Manager.ShowLoadedAd();
        ads("Loaded game");
        // Moves 30 s of game time between calls, so the printout shows whether that gap meets the
        // minimum interval.
        Frames(10, 3);
        AdmobManager.Manager.ShowLoadedAd();
        ads("Loaded game again 30 s later");
        Frames(10, 3);
        AdmobManager.Manager.ShowLoadedAd();
        ads("Loaded game again 60 s later");

        Print("-- 8. Leaderboard");
        GameObject rankingObject = Inactive("RankingButton");
        RankingButton ranking = rankingObject.AddComponent<RankingButton>();
        rankingObject.SetActive(true);
        Host.Frame(0.1f);
        // Instance is created on first use and then reused, so this reads the same object that any
        // other code reaching it through Instance writes to.
        PlayGamesPlatform games = PlayGamesPlatform.Instance;
        Action<string> board = what => Print($"{what}: signed in {games.authenticated}, sent {string.Join(" ", games.scores.Select(s => s.Key + "=" + s.Value))}, leaderboard opened {games.leaderboardShown}, achievements opened {games.achievementsShown}");
        board("Start");
        // In the Play Games stub a score is kept only while signed in, and a later score for the
        // same board replaces the earlier one.
        LeaderBoardManager.Instance.ReportLevelMap1(5);
        board("ReportLevelMap1(5)");
        ranking.OnClickedRanking();
        board("OnClickedRanking");
        LeaderBoardManager.Instance.ReportLevelMap1(3);
        LeaderBoardManager.Instance.ReportLevelMap2(7);
        board("ReportLevelMap1(3), ReportLevelMap2(7)");
        LeaderBoardManager.Instance.OpenArchievement();
        board("OpenArchievement");
        // SignOut only clears the signed-in flag; scores already recorded stay in the dictionary.
        LeaderBoardManager.Instance.SignOut();
        board("SignOut");
    }

    internal static GameObject Child(GameObject parent, GameObject child, Vector3 localPosition)
    {
        // The parent is set first, so the local position that follows is measured from the new
        // parent, not from the world origin.
        child.transform.parent = parent.transform;
        child.transform.localPosition = localPosition;
        return child;
    }

    /// <summary>An enemy prefab of one kind, with the components and children the game's enemies have.</summary>
    internal static GameObject EnemyPrefab(int kind, GameObject bullet, GameObject hudMoneyBonus)
    {
        GameObject enemy = Host.Prefab("Enemy_D" + kind);
        enemy.AddComponent<Animation>();
        enemy.AddComponent<NavMeshAgent>();
        enemy.AddComponent<CharacterController>();
        IS_GameEnemyStatus status = enemy.AddComponent<IS_GameEnemyStatus>();
        enemy.AddComponent<IS_GameNavEnemy>();
        enemy.AddComponent<IS_GameAnimationEnemy>();
        status.IDEnemy = kind;
        // hp grows with kind: 40, 50, 60 and 70 for kinds 1 to 4. Armour and the other figures are
        // the same for every kind.
        status.hp = 30 + 10 * kind;
        status.amor = 10;
        status.percentShot = 40;
        status.PercentAccuracy = 150;
        status.Bullet = bullet;
        status.HUDMoneyBonus = hudMoneyBonus;
        // Children sit at fixed offsets from the enemy's origin: the point at height 1.5 and 0.5
        // forward, the health bar at height 2 and the marker at 2.5.
        status.Point = Child(enemy, Host.Prefab("Point"), new Vector3(0, 1.5f, 0.5f));
        status.HealthBar = Child(enemy, Host.Prefab("HealthBar"), new Vector3(0, 2, 0));
        // The bar starts full at value 1. IS_GameHealthBarEnemy sets it to the fifths left divided
        // by 5, so 3 fifths show as 0.6.
        status.HealthBar.AddComponent<UISlider>().value = 1;
        status.HealthBar.AddComponent<IS_GameHealthBarEnemy>();
        GameObject marker = Child(enemy, Host.Prefab("Marker"), new Vector3(0, 2.5f, 0));
        // The marker starts hidden and its components are added while it is inactive, so they wake
        // only when it is first shown.
        marker.SetActive(false);
        marker.AddComponent<IS_GameEnemyReport>();
        TweenAlpha fade = marker.AddComponent<TweenAlpha>();
        // With to left at TweenAlpha's default of one, the marker fades from 0 to 1 over 0.5 s,
        // which is 0.2 a frame at 0.1 s per frame.
        fade.from = 0;
        fade.duration = 0.5f;
        IS_GameDetectEnemy detect = enemy.AddComponent<IS_GameDetectEnemy>();
        detect.TtReport = marker;
        detect.MinimumX = detect.MinimumY = 0.1f;
        detect.MaximumX = detect.MaximumY = 0.9f;
        return enemy;
    }

    /// <summary>An enemy that walks a route from the spawn point near it.</summary>
    internal static pathdemo Walker(Vector3 at)
    {
        GameObject walker = Inactive("PathEnemy");
        walker.transform.position = at;
        walker.AddComponent<Animation>();
        walker.AddComponent<IS_GameAnimationEnemy>();
        pathdemo path = walker.AddComponent<pathdemo>();
        // path starts as four zero vectors and PositionCreate as five empty slots; the route the
        // component sets is printed a frame later.
        path.path = new Vector3[4];
        path.PositionCreate = new GameObject[5];
        walker.SetActive(true);
        return path;
    }

    /// <summary>The game scene's objects, as the inspector wires them, and a level's start as the rest of the game does it.</summary>
    internal static IS_GameCreateEnemyNew StartLevel(int level)
    {
        // Kill and live counts are zeroed before the level is set up, so both start at zero for
        // this level.
        IS_GameGetSet getset = new IS_GameGetSet();
        getset.CurrentKillEnemy = 0;
        getset.NumbersEnemyLive = 0;
        IS_GameCountEnemyNew count = Add<IS_GameCountEnemyNew>("CountEnemy");
        GameObject player = new GameObject("Player");
        player.transform.position = new Vector3(0, 1, 0);
        GameObject fpsCamera = new GameObject("FPSCamera");
        fpsCamera.AddComponent<Camera>();
        fpsCamera.transform.position = new Vector3(0, 1.5f, 0);
        GameObject[] points = new GameObject[5];
        for (int i = 0; i < 5; i++)
        {
            points[i] = new GameObject("Posion_" + (i + 1));
            // Five spawn points in an arc: i = 0 to 4 give x = -20, -10, 0, 10, 20 and z = 40, 45,
            // 50, 45, 40, so Posion_3 is the farthest.
            points[i].transform.position = new Vector3(-20 + 10 * i, 0, 40 + 5 * (2 - Math.Abs(i - 2)));
        }
        for (int n = 1; n <= 40; n++)
            new GameObject(n.ToString()).transform.position = new Vector3(-20 + (n - 1) / 8 * 10 + n % 4, 0, 36 - n % 4 * 6);
        Add<HUDRoot>("HUDRoot");
        Add<UILabel>("lbKillEnemyLevel");
        Add<UISlider>("slCountKillEnemy").value = 1;
        GameObject hudMoneyBonus = Host.Prefab("HUDMoneyBonus");
        hudMoneyBonus.AddComponent<HUDText>();
        hudMoneyBonus.AddComponent<UIFollowTarget>();
        GameObject bullet = Host.Prefab("Bullet");

        // The level's start, as the rest of the game does it.
        getset.Level = level;
        // Sum adds the four kinds' counts for this level, taken from the same CountEnemy object
        // that section 10 prints.
        getset.Sum = count.SoLuongD1(level) + count.SoLuongD2(level) + count.SoLuongD3(level) + count.SoLuongD4(level);
        getset.ListPosion.Clear();
        // Eleven entries, all between 0 and 4, the range of indices into the five spawn points.
        getset.ListPosion.AddRange(new[] { 2, 4, 1, 3, 0, 2, 4, 1, 3, 0, 2 });
        getset.PrimaryNameGun = "SSG08";
        getset.SecondaryNameGun = "M4A1";
        getset.CountBulletShots = 20;

        GameObject spawnerObject = Inactive("CreateEnemy");
        IS_GameCreateEnemyNew spawner = spawnerObject.AddComponent<IS_GameCreateEnemyNew>();
        spawner.Enemy = new GameObject[4];
        // Kind k goes into slot k - 1, so slot 0 holds the D1 prefab.
        for (int kind = 1; kind <= 4; kind++) spawner.Enemy[kind - 1] = EnemyPrefab(kind, bullet, hudMoneyBonus);
        spawner.PositionCreate = points;
        // Activated only after the prefabs and spawn points are in place.
        spawnerObject.SetActive(true);
        // The scene also holds the older spawner, which only keeps the prefabs.
        Add<IS_GameCreateEnemy_D1>("CreateEnemy_D1").Enemy = spawner.Enemy;
        return spawner;
    }

    internal static ZombieAnimator Zombie()
    {
        GameObject zombie = new GameObject("Zombie");
        zombie.AddComponent<Animator>();
        return zombie.AddComponent<ZombieAnimator>();
    }

    static void GameScene()
    {
        Print("== Game scene");
        IS_GameGetSet getset = new IS_GameGetSet();

        Print("-- 9. Map start");
        // Volumes and the map choice are saved before the object is switched on, so its start-up
        // code can read them.
        PlayerPrefs.SetFloat("ISSniperMusic", 0.6f);
        PlayerPrefs.SetFloat("ISSniperAudioSystem", 0.8f);
        PlayerPrefs.SetInt("SaveMaps", 1);
        GameObject mapsObject = Inactive("FullScreen");
        IS_GameFullScreenOnAndroid fullScreen = mapsObject.AddComponent<IS_GameFullScreenOnAndroid>();
        fullScreen.Maps = new[] { Inactive("Map_1"), Inactive("Map_2") };
        fullScreen.uiPlaySound = new[] { Add<UIPlaySound>("BtnFire"), Add<UIPlaySound>("BtnZoom") };
        mapsObject.SetActive(true);
        // Printed right after activation and again after one frame, so the two lines show what
        // changes once the first frame and focus have run.
        Print($"Saved: map 1, music 0.6, sounds 0.8; navigation bar hidden {Screen.fullScreen}");
        Host.Frame(0.1f);
        Print($"Start and focus: music volume {AudioController.categoryVolumes["ISSniperMusic"]}, playing {AudioController.music}, " +
            $"maps active {fullScreen.Maps[0].activeSelf} {fullScreen.Maps[1].activeSelf}, button volumes {fullScreen.uiPlaySound[0].volume} {fullScreen.uiPlaySound[1].volume}, navigation bar hidden {Screen.fullScreen}");

        const int levelNow = 3;
        // Builds the level's objects; the lookups below find them by the names StartLevel gave
        // them.
        IS_GameCreateEnemyNew spawner = StartLevel(levelNow);
        GameObject fpsCamera = GameObject.Find("FPSCamera");
        GameObject[] points = spawner.PositionCreate;
        UILabel killLabel = GameObject.Find("lbKillEnemyLevel").GetComponent<UILabel>();
        UISlider killSlider = GameObject.Find("slCountKillEnemy").GetComponent<UISlider>();

        Print("-- 10. Enemies per level");
        IS_GameCountEnemyNew count = GameObject.Find("CountEnemy").GetComponent<IS_GameCountEnemyNew>();
        // Prints all four kinds for levels 1 to 6, including level 3, whose sum StartLevel stored.
        for (int level = 1; level <= 6; level++)
            Print($"level {level}: D1 {count.SoLuongD1(level)}, D2 {count.SoLuongD2(level)}, D3 {count.SoLuongD3(level)}, D4 {count.SoLuongD4(level)}");

        Print("-- 11. Enemy spawning");
        Host.Frame(0.1f);
        // Instantiated copies carry a (Clone) suffix, which is dropped here so each enemy reads as
        // its prefab's name.
        Action<string> enemies = what => Print($"{what}: enemies {string.Join(" ", UnityEngine.Object.FindObjectsOfType<IS_GameEnemyStatus>().Select(e => e.gameObject.name.Replace("(Clone)", "") + "@" + e.transform.position))}, next index {getset.PositionCreate}");
        spawner.CreateEnemyD2Repeat(levelNow);
        // Five frames are 0.5 s after the call; 25 more bring it to 3 s.
        Frames(5);
        enemies("CreateEnemyD2Repeat in the first second, at 0.5 s");
        Frames(25);
        enemies("at 3 s (cancelled at one second)");
        spawner.CreateEnemyD1Repeat(levelNow);
        Frames(1);
        enemies("CreateEnemyD1Repeat(3): every 3 s");
        // 60 frames of 0.1 s are 6 s of game time.
        Frames(60);
        enemies("6 s later");
        spawner.CancelRepeatingCreateEnemyD1();
        Frames(60);
        enemies("CancelRepeatingCreateEnemyD1, 6 s later");
        spawner.CreateEnemyD4WithTime(levelNow);
        Frames(1);
        spawner.CancelRepeatingCreateEnemyD4();
        enemies("CreateEnemyD4WithTime then cancelled");
        // Every enemy is destroyed before the combat section, so FindObjectsOfType there finds
        // only the enemy spawned for it.
        foreach (IS_GameEnemyStatus e in UnityEngine.Object.FindObjectsOfType<IS_GameEnemyStatus>())
            UnityEngine.Object.Destroy(e.gameObject);
        // Unity removes destroyed objects at the end of the frame, so a frame runs before the next
        // section looks them up.
        Frames(1);
        // The live count is zeroed by hand after the clear-out.
        getset.NumbersEnemyLive = 0;

        Print("-- 12. Enemy in combat");
        // Shots and recorded sounds are reset so the combat printouts count only this enemy's
        // fire.
        getset.CountBulletShots = 20;
        AudioController.played.Clear();
        spawner.CreateEnemyD1();
        Frames(1);
        // Index 0 is the enemy just spawned, the only one left after the clear-out.
        IS_GameEnemyStatus enemy = UnityEngine.Object.FindObjectsOfType<IS_GameEnemyStatus>()[0];
        Animation clips = enemy.animation;
        string[] names = { "8Phoenix_Fixed_60_Run", "6Phoenix_Fixed_60_Hit_from_front", "10Phoenix_Fixed_60_Combat_Mode_Squat", "11Phoenix_Fixed_60_Fire_standing",
            "12Phoenix_Fixed_60_Fire_squat", "14Phoenix_Fixed_60_Reload_standing", "4Phoenix_Fixed_60_Die_squat", "3Phoenix_Fixed_60_Die_headshot" };
        // Bullets are counted by the name Instantiate gives to copies of the Bullet prefab.
        Action<string> state = what => Print($"{what}: at {enemy.transform.position}, speed {enemy.GetComponent<NavMeshAgent>().speed}, " +
            $"playing {string.Join(" ", names.Where(clips.IsPlaying))}, shots {AudioController.played.Count}, bullets {UnityEngine.Object.FindObjectsOfType<Transform>().Count(t => t.gameObject.name == "Bullet(Clone)")}, " +
            $"health bar {enemy.HealthBar.GetComponent<UISlider>().value}, live {getset.NumbersEnemyLive}, D1 {getset.NumbersEnemyD1}");
        state("Spawned at Posion_3, runs to its lurk point Posion_1");
        enemy.ApplyDame(20);
        state("Hit for 20 while running");
        // Frames(12) is 1.2 s; the 28 and 40 frames that follow add 2.8 s and 4 s more.
        Frames(12);
        state("1.2 s later");
        Frames(28);
        state("4 s after the spawn");
        Frames(40);
        state("8 s after the spawn, at the lurk point");
        enemy.ApplyDame(20);
        state("Hit for 20");
        Action bank = () => Print($"   money {BankManager.Instance.Money}, kill label {killLabel.text}, kill slider {killSlider.value:0.00}");
        bank();
        enemy.ApplyDame(20);
        state("Hit for 20");
        Print($"   HUD shows {string.Join(" ", UnityEngine.Object.FindObjectsOfType<HUDText>().SelectMany(h => h.shown))}");
        bank();
        // A hit after the enemy has died; the bank line after it shows whether money or kills
        // change again.
        enemy.ApplyDame(20);
        Print("Hit again after death:");
        bank();
        // A destroyed object converts to false, so the checks at 4.5 s and 5.1 s show when the
        // enemy was removed.
        Frames(45);
        Print($"4.5 s later: enemy in the scene {(bool)enemy.gameObject}");
        Frames(6);
        Print($"5.1 s later: enemy in the scene {(bool)enemy.gameObject}");

        Print("-- 13. Gun mounting");
        GameObject mount = Inactive("GunMount");
        // The mount is parented under the FPS camera while still inactive, so its component wakes
        // already in place at local (0.3, -0.2, 0.5).
        Child(fpsCamera, mount, new Vector3(0.3f, -0.2f, 0.5f));
        mount.AddComponent<IS_GameCreateGun>();
        mount.SetActive(true);
        Host.Frame(0.1f);
        // StartLevel set SSG08 as the primary gun, and the copy is found by the (Clone) name
        // Instantiate gives it.
        GameObject ssg08 = GameObject.Find("SSG08(Clone)");
        Print($"Primary SSG08: mounted under {ssg08.transform.parent.gameObject.name} at local {ssg08.transform.localPosition}; secondary M4A1 has no asset, mounted {GameObject.Find("M4A1(Clone)") != null}");

        Print("-- 14. Enemy marker");
        spawner.CreateEnemyD2();
        Frames(2);
        IS_GameEnemyStatus marked = UnityEngine.Object.FindObjectsOfType<IS_GameEnemyStatus>()[0];
        GameObject marker = marked.GetComponent<IS_GameDetectEnemy>().TtReport;
        // Facing is tested by stepping one unit along the marker's forward direction: if that
        // point is closer to the camera than the marker is, forward points toward the camera.
        Action<string> markerState = what => Print($"{what}: marker shown {marker.activeSelf}, alpha {marker.GetComponent<TweenAlpha>().value:0.00}, " +
            $"scale {marker.transform.localScale.x:0.00}, facing the camera {Vector3.Distance(marker.transform.position + marker.transform.forward, fpsCamera.transform.position) < Vector3.Distance(marker.transform.position, fpsCamera.transform.position)}");
        markerState($"Enemy D2 at {marked.transform.position} in view");
        Frames(3);
        markerState("0.3 s later");
        Frames(3);
        markerState("0.6 s later");
        // Rotating 90° about y turns the camera to face +x, away from the spawn points ahead of
        // it, before Hide is called.
        fpsCamera.transform.rotation = Quaternion.Euler(0, 90, 0);
        marked.GetComponent<IS_GameDetectEnemy>().Hide();
        Frames(3);
        markerState("Camera turned away, Hide");
        // Identity points the camera down +z again, toward the spawn points.
        fpsCamera.transform.rotation = Quaternion.identity;
        Frames(1);
        markerState("Camera turned back");
        UnityEngine.Object.Destroy(marked.gameObject);
        Frames(1);

        Print("-- 15. Enemy walk path");
        // Posion_2 is at (-10, 0, 45), so the walker starts at (-11, 0, 45), one unit from it.
        pathdemo path = Walker(points[1].transform.position + new Vector3(-1, 0, 0));
        GameObject walker = path.gameObject;
        Host.Frame(0.1f);
        Action<string> walk = what => Print($"{what}: at {walker.transform.position}, walking {walker.GetComponent<Animation>().IsPlaying("2Phoenix_Fixed_60_Walk")}, idle {walker.GetComponent<Animation>().IsPlaying("1Phoenix_Fixed_60_Idle")}");
        Print($"Near Posion_2, route: {string.Join(" ", path.path)}");
        walk("Start");
        // 50 frames are 5 s; 51 more bring the total past 10 s.
        Frames(50);
        walk("5 s later");
        Frames(51);
        walk("10 s later");

        Print("-- 16. Zombie animation");
        ZombieAnimator zombieAnimator = Zombie();
        Animator animator = zombieAnimator.GetComponent<Animator>();
        Host.Frame(0.1f);
        string[] triggers = { "run", "ready", "crouch", "die", "Detect", "Hurt", "Fire" };
        // Lists every name in triggers for which GetBool is true after each call.
        Action<string> pending = what => Print($"{what}: pending {string.Join(" ", triggers.Where(animator.GetBool))}");
        zombieAnimator.activeAnimator();
        pending("activeAnimator");
        zombieAnimator.activeCrouch();
        pending("activeCrouch");
        zombieAnimator.activeDead();
        pending("activeDead");
    }
}
