/*
 * Stores the best level for each of two maps in PlayerPrefs and posts them to Google Play Games
 * leaderboards through Unity's Social API. A new best clears that map's synced flag. A submit only
 * runs while the saved sign-in state is Authenticated and the flag is clear, and only a successful
 * report sets the flag again. The flags and the sign-in state are kept in PlayerPrefs, so an
 * unsent best survives a restart and is sent after a later sign-in or report. Initialize must run
 * first so the Social calls go to Play Games.
 */
using UnityEngine;

public class LeaderBoardManager
{
    private const string KEY_IS_AUTHENTICATION = "Play_Service_IS_AUTHENTICATION";

    private const string KEY_BEST_LEVEL_MAP1 = "Play_Service_BEST_LEVEL_MAP1";
    private const string KEY_BEST_LEVEL_MAP2 = "Play_Service_BEST_LEVEL_MAP2";

    private const string KEY_IS_SYNCED_LEVEL_MAP1 = "Play_Service_IS_SYNCED_LEVEL_MAP1";
    private const string KEY_IS_SYNCED_LEVEL_MAP2 = "Play_Service_IS_SYNCED_LEVEL_MAP2";

    private const string LB_BEST_LEVEL_MAP1 = "YOUR_LEADERBOARD_ID_MAP1";
    private const string LB_BEST_LEVEL_MAP2 = "YOUR_LEADERBOARD_ID_MAP2";

    // 初期化状況
    private bool _Initialized = false;
        
    // 認証関連のアクション
    delegate void IAction();
    private static IAction _AuthAction;
    // 認証関連のアクション
    private static IAction _PendingAuthAction;

    // 認証状態
    private enum AuthenticateState
    {
        // 認証されていない
        Nope,
        // 認証処理中
        Executing,
        // 認証済み
        Authenticated
    }
    
    // [PlayerPrefs] 認証済みか
    private AuthenticateState _AuthenticationState
    {
        get
        {
            // The default 0 casts to Nope, so a fresh install starts signed out.
            return (AuthenticateState)PlayerPrefs.GetInt(KEY_IS_AUTHENTICATION, 0);
        }

        set
        {
            PlayerPrefs.SetInt(KEY_IS_AUTHENTICATION, (int)value);
            PlayerPrefs.Save();
        }
    }

    // [PlayerPrefs] マップ1がベースト記録を送信済みか
    private bool _IsSyncedLevelMap1
    {
        // Defaults to 1 (synced): with no best stored yet, there is nothing to send.
        get { return PlayerPrefs.GetInt(KEY_IS_SYNCED_LEVEL_MAP1, 1) == 1; }
        set
        {
            PlayerPrefs.SetInt(KEY_IS_SYNCED_LEVEL_MAP1, value ? 1 : 0);
            PlayerPrefs.Save();
        }
    }

    // [PlayerPrefs] マップ2がベースト記録を送信済みか
    private bool _IsSyncedLevelMap2
    {
        get { return PlayerPrefs.GetInt(KEY_IS_SYNCED_LEVEL_MAP2, 1) == 1; }
        set
        {
            PlayerPrefs.SetInt(KEY_IS_SYNCED_LEVEL_MAP2, value ? 1 : 0);
            PlayerPrefs.Save();
        }
    }

    // [PlayerPrefs] マップ1のベースト記録
    private int _BestLevelMap1
    {
        get { return PlayerPrefs.GetInt(KEY_BEST_LEVEL_MAP1, 0); }
        set
        {
            // ベスト
            _IsSyncedLevelMap1 = false;
            // The synced flag is cleared before the new value is written, so the value stays
            // pending until a ReportScore call succeeds.
            PlayerPrefs.SetInt(KEY_BEST_LEVEL_MAP1, value);
            PlayerPrefs.Save();
        }
    }

    // [PlayerPrefs] マップ2のベースト記録
    private int _BestLevelMap2
    {
        get { return PlayerPrefs.GetInt(KEY_BEST_LEVEL_MAP2, 0); }
        set
        {
            // ベスト
            _IsSyncedLevelMap2 = false;
            PlayerPrefs.SetInt(KEY_BEST_LEVEL_MAP2, value);
            PlayerPrefs.Save();
        }
    }

    // シングルトン
    private static LeaderBoardManager _Instance = new LeaderBoardManager();
    /// <summary>
    /// Eagerly created static instance, so the _Initialized guard makes Initialize run its setup
    /// once per process.
    /// </summary>
    public static LeaderBoardManager Instance { get { return _Instance; }}
    
    // 初期化処理
    public void Initialize()
    {
        if (!_Initialized)
        {
            _Initialized = true;

            // A sign-in left running when the app was last closed never answers, so it starts over.
            if (_AuthenticationState == AuthenticateState.Executing)
            {
                _AuthenticationState = AuthenticateState.Nope;
            }

            // プラットフォームの生成
            var configuration = new GooglePlayGames.BasicApi.PlayGamesClientConfiguration.Builder().Build();
            // The configuration must be registered before Activate, which makes PlayGamesPlatform
            // the active Social implementation used by ReportScore, Authenticate and
            // ShowAchievementsUI.
            GooglePlayGames.PlayGamesPlatform.InitializeInstance(configuration);
            GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = GameConfig.DEBUG;
            GooglePlayGames.PlayGamesPlatform.Activate();
        }
    }
    
    // レポート更新(マップ1)
    public void ReportLevelMap1(int level)
    {
        // Only raises the stored best: with a best of 5, reporting 3 keeps 5.
        if (level > _BestLevelMap1)
        {
            _BestLevelMap1 = level;
        }

        // Runs even when the level was not a new best, so a best whose earlier send failed is
        // retried on every report.
        SubmitBestLevelMap1();
    }

    // レポート更新(マップ2)
    public void ReportLevelMap2(int level)
    {
        if (level > _BestLevelMap2)
        {
            _BestLevelMap2 = level;
        }

        SubmitBestLevelMap2();
    }

    // ベストレベルの送信(マップ1)
    private void SubmitBestLevelMap1()
    {
        // The state comes from PlayerPrefs, and Initialize resets only Executing, so Authenticated
        // carries over from an earlier run.
        if (!_IsSyncedLevelMap1 && _AuthenticationState == AuthenticateState.Authenticated)
        {
            // A failed report leaves the flag false, so the next report or sign-in sends it again.
            Social.ReportScore(_BestLevelMap1, LB_BEST_LEVEL_MAP1, (bool success) =>
            {
               if (success)
               {
                   _IsSyncedLevelMap1 = true;
               }
            });
        }
    }

    // ベストレベルの送信(マップ2)
    private void SubmitBestLevelMap2()
    {
        if (!_IsSyncedLevelMap2 && _AuthenticationState == AuthenticateState.Authenticated)
        {
            Social.ReportScore(_BestLevelMap2, LB_BEST_LEVEL_MAP2, (bool success) =>
            {
                if (success)
                {
                    _IsSyncedLevelMap2 = true;
                }
            });
        }

    }

    // 認証する
    private void Authenticate(IAction action)
    {
        // Nope and Authenticated both start a new sign-in; only Executing skips it.
        if (_AuthenticationState != AuthenticateState.Executing)
        {
            _AuthenticationState = AuthenticateState.Executing;

            Social.localUser.Authenticate(success =>
            {
                if (success)
                {
                    _AuthenticationState = AuthenticateState.Authenticated;
                    
                    // Sending here pushes any best that was recorded while signed out.
                    SubmitBestLevelMap1();
                    SubmitBestLevelMap2();

                    if (action != null)
                    {
                        action();
                    }
                }
                else
                {
                    // On failure the state returns to Nope and the action is not run, so the
                    // caller's UI does not open.
                    _AuthenticationState = AuthenticateState.Nope;
                }
            });
        }
        else
        {
            // While a sign-in is still in progress, the action runs at once without waiting for
            // it.
            if (action != null)
            {
                action();
            }
        }
    }
    
    // サインアウト
    public void SignOut()
    {
        // Executing also counts here, so a sign-out can happen during a pending sign-in.
        if (_AuthenticationState != AuthenticateState.Nope)
        {
            GooglePlayGames.PlayGamesPlatform.Instance.SignOut();
            _AuthenticationState = AuthenticateState.Nope;
        }
    }

    // BEST LEVELの共有画面を開く
    public void OpenLeaderBoard()
    {
        Authenticate(() => {
            GooglePlayGames.PlayGamesPlatform.Instance.ShowLeaderboardUI();
        });
    }

    // Archievementの表示画面を開く
    public void OpenArchievement()
    {
        Authenticate(() => {
            Social.ShowAchievementsUI();
        });
    }
}
