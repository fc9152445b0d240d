// The start: does the Unity host's part for the game's two scenes. It builds the objects each scene
// holds, wired as the inspector would wire them, runs frames, calls what the buttons and the rest of
// the game call, and prints what a player would see.
using System;
using System.Linq;
using GoogleMobileAds.Api;
using GooglePlayGames;
using UnityEngine;

static class Program
{
    static void Main()
    {
        // Each run starts as a first install.
        PlayerPrefs.DeleteAll();
        MenuScene();
    }

    static void Print(string line) => Console.WriteLine(line);

    /// <summary>An object to wire as the inspector would; SetActive(true) then wakes its components.</summary>
    static GameObject Inactive(string name)
    {
        GameObject o = new GameObject(name);
        o.SetActive(false);
        return o;
    }

    static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    static void Frames(int count, float seconds = 0.1f)
    {
        for (int i = 0; i < count; i++) Host.Frame(seconds);
    }

    static void MenuScene()
    {
        Print("== Menu scene");

        Print("-- 1. Bank");
        UILabel moneyLabel = Add<UILabel>("MoneyLabel"), goldLabel = Add<UILabel>("GoldLabel");
        GameObject popup = Inactive("BankPopup");
        BankView bankView = popup.AddComponent<BankView>();
        bankView.MoneyLabels = new[] { moneyLabel };
        bankView.GoldLabels = new[] { goldLabel };
        bankView.TweenHide = popup.AddComponent<TweenScale>();
        bankView.TweenHide.from = Vector3.zero;
        bankView.TweenHide.duration = 0.3f;
        popup.SetActive(true);
        Host.Frame(0.1f);
        Action labels = () => Print($"   money label {moneyLabel.text}, gold label {goldLabel.text}");
        labels();
        bankView.ShowPopup();
        Frames(3);
        Print($"ShowPopup: popup scale {popup.transform.localScale}");
        bankView.HidePopup();
        Frames(3);
        Print($"HidePopup: popup scale {popup.transform.localScale}");

        Print("-- 2. Exchange gold for money");
        GameObject dialog = Inactive("Dialog");
        GameObject exchangeObject = Inactive("Exchange");
        IS_GameExchange exchange = exchangeObject.AddComponent<IS_GameExchange>();
        exchange.LBGold = Add<UILabel>("LBGold").gameObject;
        exchange.Dialog = dialog;
        exchange.Money = new[] { 100, 220, 600, 1300, 2800, 4500, 6400 };
        exchangeObject.SetActive(true);
        Host.Frame(0.1f);
        UILabel lbGold = exchange.LBGold.GetComponent<UILabel>();
        Print($"Start: LBGold {lbGold.text}");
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
        GameObject guideObject = Inactive("Guide");
        IS_GameGuide guide = guideObject.AddComponent<IS_GameGuide>();
        Camera uiCamera = Add<Camera>("UICamera");
        uiCamera.orthographic = true;
        uiCamera.orthographicSize = 1;
        guide.UICamera = uiCamera.gameObject;
        guide.Arrow = new GameObject("Arrow");
        UIPanel Panel(string name) => Add<UIPanel>(name);
        UIPanel[] panels =
        {
            Panel("btnPlay"), Panel("btnBuy"), Panel("btnEquipPrimaryGun"), Panel("btnEquipSecondaryGun"), Panel("btnAUG"), Panel("NextShop"),
            Panel("NextUpgrade"), Panel("Play"), Panel("BackUpgrade"), Panel("BackShop"), Panel("Shop"), Panel("btnPlayShop"),
        };
        guide.btnPlay = panels[0].gameObject;
        guide.btnBuy = panels[1].gameObject;
        guide.btnEquipPrimaryGun = panels[2].gameObject;
        guide.btnEquipSecondaryGun = panels[3].gameObject;
        guide.btnAUG = panels[4].gameObject;
        guide.NextShop = panels[5].gameObject;
        guide.NextUpgrade = panels[6].gameObject;
        guide.Play = panels[7].gameObject;
        guide.BackUpgrade = panels[8].gameObject;
        guide.BackShop = panels[9].gameObject;
        guide.Shop = panels[10].gameObject;
        guide.btnPlayShop = panels[11].gameObject;
        guideObject.SetActive(true);
        Action<string> step = what =>
        {
            string raised = string.Join(" ", Array.FindAll(panels, p => p.depth == 31).Select(p => p.gameObject.name));
            Print($"{what}: arrow at {guide.Arrow.transform.position}, panels at depth 31: {raised}");
        };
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
        step($"BtnPlay (FirtsGame {PlayerPrefs.GetInt("FirtsGame")})");
        guide.BtnPlayShop();
        step("BtnPlayShop after the guide");

        Print("-- 4. Gun upgrade values");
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
        PlayerPrefs.SetFloat("SSG08UpgradeDamage", 30);
        upgradeObject.SetActive(false);
        upgradeObject.SetActive(true);
        Print("After an upgrade is saved and the panel is shown again:");
        upgrades();

        Print("-- 5. SSG08 damage and zoom");
        PlayerPrefs.SetInt("SSG08Damage", 40);
        PlayerPrefs.SetInt("SSG08Zoom", 3);
        GameObject ssg08 = Inactive("SSG08Sliders");
        ssg08.AddComponent<IS_Game_SSG08_Save>();
        ssg08.SetActive(true);
        IS_GameSliderGetSet sliders = new IS_GameSliderGetSet();
        Print($"Awake: damage {sliders.Damage}, max zoom {sliders.MaxZoom}");
        sliders.Damage = 55;
        Host.Frame(0.1f);
        Print($"Damage set to 55, a frame later saved: SSG08Damage {PlayerPrefs.GetInt("SSG08Damage")}, SSG08Zoom {PlayerPrefs.GetInt("SSG08Zoom")}");

        Print("-- 6. Vibration setting");
        GameObject vibrateObject = Inactive("Vibrate");
        UIToggle toggle = vibrateObject.AddComponent<UIToggle>();
        vibrateObject.AddComponent<VibrateControl>().ToggleButton = toggle;
        vibrateObject.SetActive(true);
        Host.Frame(0.1f);
        Print($"Start: toggle {toggle.value}");
        toggle.value = true;
        Print($"Toggled on: saved {PlayerPrefs.GetInt(GameConfig.KEY_ENABLE_VIBRATE)}");
        toggle.value = false;
        Print($"Toggled off: saved {PlayerPrefs.GetInt(GameConfig.KEY_ENABLE_VIBRATE)}");

        Print("-- 7. Ads");
        GameObject adsObject = Inactive("Admob");
        adsObject.AddComponent<InitAdmobView>().Debug = true;
        adsObject.SetActive(true);
        Host.Frame(0.1f);
        Action<string> ads = what => Print($"{what}: ads shown {InterstitialAd.shown.Count}, last {InterstitialAd.shown[^1]}");
        ads("Start");
        AdmobManager.Manager.ShowLoadedAd();
        ads("Loaded game");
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
        PlayGamesPlatform games = PlayGamesPlatform.Instance;
        Action<string> board = what => Print($"{what}: signed in {games.authenticated}, sent {string.Join(" ", games.scores.Select(s => s.Key + "=" + s.Value))}, leaderboard opened {games.leaderboardShown}, achievements opened {games.achievementsShown}");
        board("Start");
        LeaderBoardManager.Instance.ReportLevelMap1(5);
        board("ReportLevelMap1(5)");
        ranking.OnClickedRanking();
        board("OnClickedRanking");
        LeaderBoardManager.Instance.ReportLevelMap1(3);
        LeaderBoardManager.Instance.ReportLevelMap2(7);
        board("ReportLevelMap1(3), ReportLevelMap2(7)");
        LeaderBoardManager.Instance.OpenArchievement();
        board("OpenArchievement");
        LeaderBoardManager.Instance.SignOut();
        board("SignOut");
    }
}
