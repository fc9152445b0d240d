/*
 * Xunit tests that build menu components through Program's scene helpers and step frames with
 * Frames so that their start and update code runs. Each test begins from the reset done by
 * SceneTest's constructor. Saved keys are set before a component is created, so its first load
 * reads them. The asserts then check labels, balances and saved keys, and for ads and sign-in they
 * check the calls recorded on InterstitialAd.shown and on the PlayGamesPlatform fields.
 */
using System.Linq;
using GoogleMobileAds.Api;
using GooglePlayGames;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void BankSavesNotifiesAndFillsTheViewLabels()
    {
        // Only GOLD is saved, so the "1200" asserted below for money comes without any saved key.
        PlayerPrefs.SetFloat("GOLD", 7);
        BankView view = Program.BankPopup();
        float notified = -1;
        BankManager.Instance.MoneyChangedNotification += m => notified = m;
        // The labels stay unset until a frame has run.
        Assert.Null(view.MoneyLabels[0].text);
        Frames(1);
        Assert.Equal(("1200", "7"), (view.MoneyLabels[0].text, view.GoldLabels[0].text));

        // 1200 plus 50 gives 1250, and the handler, the label and the "Money" key all show it at
        // once, with no frame in between.
        BankManager.Instance.Money += 50;
        Assert.Equal((1250f, "1250", 1250f), (notified, view.MoneyLabels[0].text, PlayerPrefs.GetFloat("Money")));

        // Five frames are enough for the popup's scale to reach 1 when shown and 0 when hidden.
        view.ShowPopup();
        Frames(5);
        Assert.Equal(1, view.transform.localScale.x);
        view.HidePopup();
        Frames(5);
        Assert.Equal(0, view.transform.localScale.x);
    }

    [Fact]
    public void ExchangeSpendsGoldForThePairedMoney()
    {
        IS_GameExchange exchange = Program.Exchange();
        Frames(1);
        UILabel lbGold = exchange.LBGold.GetComponent<UILabel>();
        Assert.Equal("1", lbGold.text);
        // ExchangeX5 only picks the amount, and the label goes from "1" to "5"; Exchange then
        // spends it. Gold drops from its starting 10 to 5, money rises by 600 to 1800, and the
        // dialog stays hidden.
        exchange.ExchangeX5();
        exchange.Exchange();
        Assert.Equal(("5", 1800f, 5f, false), (lbGold.text, BankManager.Instance.Money, BankManager.Instance.Gold, exchange.Dialog.activeSelf));
    }

    [Fact]
    public void ExchangeWithTooLittleGoldShowsDialogAndKeepsBalances()
    {
        IS_GameExchange exchange = Program.Exchange();
        Frames(1);
        // 40 is more than the 10 gold there is, so the dialog opens and both balances stay as they
        // were.
        exchange.ExchangeX40();
        exchange.Exchange();
        Assert.True(exchange.Dialog.activeSelf);
        Assert.Equal((1200f, 10f), (BankManager.Instance.Money, BankManager.Instance.Gold));
    }

    /// <summary>
    /// The guide lifts the current step's button panel to depth 31, and every other panel read here
    /// stays at 0.
    /// </summary>
    static int Depth(string button) => GameObject.Find(button).GetComponent<UIPanel>().depth;

    [Fact]
    public void GuidePointsAtEachStepsButtonUntilBtnPlay()
    {
        IS_GameGuide guide = Program.Guide();
        Frames(1);
        Assert.Equal(31, Depth("Shop"));
        Vector3 atShop = guide.Arrow.transform.position;
        // Buy moves the raised panel to btnBuy and moves the arrow away from Shop.
        guide.Buy();
        Assert.Equal(31, Depth("btnBuy"));
        Assert.NotEqual(atShop, guide.Arrow.transform.position);
        // BtnPlay also saves FirtsGame as 1, and the next test shows this stops the guarded steps.
        guide.BtnPlay();
        Assert.Equal((31, 1), (Depth("Play"), PlayerPrefs.GetInt("FirtsGame")));
    }

    [Fact]
    public void GuideStepForAnUnassignedNextUpgradeOnlyMovesTheArrow()
    {
        IS_GameGuide guide = Program.Guide();
        // The field is cleared before the first frame, so the step has no object to raise and is
        // expected only to move the arrow.
        guide.NextUpgrade = null;
        Frames(1);
        Vector3 atShop = guide.Arrow.transform.position;
        guide.BtnNextUpgarde();
        Assert.NotEqual(atShop, guide.Arrow.transform.position);
    }

    [Fact]
    public void GuardedGuideStepsDoNothingOnceFirtsGameIs1()
    {
        // With FirtsGame already 1, BtnPlayShop and BtnPlay raise no panel and leave the arrow at
        // the origin.
        PlayerPrefs.SetInt("FirtsGame", 1);
        IS_GameGuide guide = Program.Guide();
        Frames(1);
        guide.BtnPlayShop();
        guide.BtnPlay();
        Assert.Equal((0, 0, 0), (Depth("Shop"), Depth("btnPlayShop"), Depth("Play")));
        Assert.Equal(Vector3.zero, guide.Arrow.transform.position);
    }

    [Fact]
    public void GunUpgradeValuesAreReadOnEachEnable()
    {
        PlayerPrefs.SetFloat("AUGUpgradeDamage", 15);
        // The panel is made inactive so its enable code runs only after NameGun is set; the key
        // read is NameGun plus "UpgradeDamage".
        GameObject panel = Program.Inactive("Upgrade");
        panel.AddComponent<IS_GameValueUprade>().NameGun = "AUG";
        panel.SetActive(true);
        Frames(1);
        Assert.Equal(15, getset.UpradeDamage);
        PlayerPrefs.SetFloat("AUGUpgradeDamage", 30);
        PlayerPrefs.SetFloat("AUGUpgradeZoom", 2);
        // Turning the panel off and on again reloads the values, with no frame needed.
        panel.SetActive(false);
        panel.SetActive(true);
        Assert.Equal((30f, 2f), (getset.UpradeDamage, getset.UpgradeZoom));
    }

    [Fact]
    public void Ssg08SlidersLoadOnAwakeAndSaveEachFrame()
    {
        PlayerPrefs.SetInt("SSG08Damage", 40);
        // Adding the component loads "SSG08Damage" at once, and a fresh IS_GameSliderGetSet sees
        // the value, so the slider values are shared between instances.
        new GameObject("SSG08").AddComponent<IS_Game_SSG08_Save>();
        IS_GameSliderGetSet sliders = new IS_GameSliderGetSet();
        Assert.Equal(40, sliders.Damage);
        sliders.MaxZoom = 4;
        Frames(1);
        Assert.Equal(4, PlayerPrefs.GetInt("SSG08Zoom"));
    }

    [Fact]
    public void VibrateToggleShowsAndSavesTheSetting()
    {
        PlayerPrefs.SetInt(GameConfig.KEY_ENABLE_VIBRATE, 1);
        UIToggle toggle = Program.Vibrate();
        Frames(1);
        Assert.True(toggle.value);
        // Changing the toggle writes 0 at once.
        toggle.value = false;
        Assert.Equal(0, PlayerPrefs.GetInt(GameConfig.KEY_ENABLE_VIBRATE));
    }

    [Fact]
    public void AdsShowHomeAtStartAndLimitTheOthersTo60Seconds()
    {
        // The list is static and SceneTest does not reset it, so it is cleared here.
        InterstitialAd.shown.Clear();
        new GameObject("Admob").AddComponent<InitAdmobView>();
        Frames(1);
        Assert.Equal(new[] { "YOUR_ADMOB_HOME_INTERSTITIAL_UNIT_ID" }, InterstitialAd.shown);
        // The first game-over call shows an ad (count 2). After 59 more seconds a call is still
        // refused, and one more second lets the third ad through.
        AdmobManager.Manager.ShowGameOverAd();
        Program.Frames(59, 1);
        AdmobManager.Manager.ShowGameOverAd();
        Assert.Equal(2, InterstitialAd.shown.Count);
        Program.Frames(1, 1);
        AdmobManager.Manager.ShowGameOverAd();
        Assert.Equal(3, InterstitialAd.shown.Count);
    }

    /// <summary>
    /// Creates the ranking button, runs its first frame and returns the platform whose fields
    /// record scores, shown screens and sign-in state.
    /// </summary>
    PlayGamesPlatform Ranking()
    {
        new GameObject("Ranking").AddComponent<RankingButton>();
        Frames(1);
        return PlayGamesPlatform.Instance;
    }

    [Fact]
    public void LeaderboardKeepsTheBestAndSendsItWhenSignedIn()
    {
        PlayGamesPlatform games = Ranking();
        // A score reported before sign-in is kept, and the first click signs in, sends it and
        // shows the board.
        LeaderBoardManager.Instance.ReportLevelMap1(5);
        Assert.Empty(games.scores);
        GameObject.Find("Ranking").GetComponent<RankingButton>().OnClickedRanking();
        Assert.Equal((5L, 1), (games.scores["YOUR_LEADERBOARD_ID_MAP1"], games.leaderboardShown));
        // The lower 3 leaves the best of 5 in place, while map 2 is sent at once because the
        // player is signed in.
        LeaderBoardManager.Instance.ReportLevelMap1(3);
        LeaderBoardManager.Instance.ReportLevelMap2(7);
        Assert.Equal((5L, 7L), (games.scores["YOUR_LEADERBOARD_ID_MAP1"], games.scores["YOUR_LEADERBOARD_ID_MAP2"]));
        LeaderBoardManager.Instance.OpenArchievement();
        Assert.Equal(1, games.achievementsShown);
        LeaderBoardManager.Instance.SignOut();
        Assert.False(games.authenticated);
    }

    [Fact]
    public void RefusedSignInLeavesTheNextRequestFreeAndSendsTheUnsentBest()
    {
        PlayGamesPlatform games = Ranking();
        LeaderBoardManager.Instance.ReportLevelMap2(4);
        // A refused sign-in sends nothing, and a later request is still allowed to sign in and
        // sends the kept 4.
        games.refuseSignIn = true;
        LeaderBoardManager.Instance.OpenLeaderBoard();
        Assert.Equal((0, 0), (games.scores.Count, games.leaderboardShown));
        games.refuseSignIn = false;
        LeaderBoardManager.Instance.OpenArchievement();
        Assert.Equal((4L, 1), (games.scores["YOUR_LEADERBOARD_ID_MAP2"], games.achievementsShown));
    }

    [Fact]
    public void SignInLeftRunningAtTheLastCloseStartsOverOnTheNextLaunch()
    {
        // The saved flag marks a sign-in left running when the app last closed; the click still
        // signs in and sends 6.
        PlayerPrefs.SetInt("Play_Service_IS_AUTHENTICATION", 1);
        PlayGamesPlatform games = Ranking();
        LeaderBoardManager.Instance.ReportLevelMap1(6);
        GameObject.Find("Ranking").GetComponent<RankingButton>().OnClickedRanking();
        Assert.Equal((true, 6L), (games.authenticated, games.scores["YOUR_LEADERBOARD_ID_MAP1"]));
    }
}
