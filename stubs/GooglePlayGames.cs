// Stand-in for Google Play Games, a sign-in and leaderboard service that can't be reached here.
// A local player signs in unless a test has set refuseSignIn; scores and opened screens are kept.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi
{
    public class PlayGamesClientConfiguration
    {
        public class Builder
        {
            public PlayGamesClientConfiguration Build() => new PlayGamesClientConfiguration();
        }
    }
}

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        static PlayGamesPlatform instance;
        public static bool DebugLogEnabled;

        public bool refuseSignIn;
        public bool authenticated;
        public readonly Dictionary<string, long> scores = new Dictionary<string, long>();
        public int leaderboardShown, achievementsShown;

        public static PlayGamesPlatform Instance => instance ??= new PlayGamesPlatform();

        public static void InitializeInstance(BasicApi.PlayGamesClientConfiguration configuration) => instance = new PlayGamesPlatform();

        public static PlayGamesPlatform Activate()
        {
            Social.Active = Instance;
            return Instance;
        }

        public ILocalUser localUser => this;

        /// <summary>
        /// Sign-in finishes at once and calls back before returning; the real platform calls back
        /// later, after contacting the service.
        /// </summary>
        public void Authenticate(Action<bool> callback)
        {
            authenticated = !refuseSignIn;
            callback(authenticated);
        }

        public void SignOut() => authenticated = false;

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (authenticated) scores[board] = score;
            callback(authenticated);
        }

        public void ShowLeaderboardUI() => leaderboardShown++;
        public void ShowAchievementsUI() => achievementsShown++;
    }
}
