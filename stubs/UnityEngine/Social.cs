// Stand-in for Unity's Social API with Game Center, a sign-in service that is not rebuilt: the local
// player is signed in at once, each leaderboard keeps its best score, every call answers success,
// and the leaderboard screen is printed.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;

namespace UnityEngine
{
    public static class Social
    {
        static GameCenterPlatform platform = new GameCenterPlatform();
        public static ILocalUser localUser => platform;
        public static void ReportScore(long score, string board, Action<bool> callback) => platform.ReportScore(score, board, callback);
        public static void ShowLeaderboardUI() => platform.ShowLeaderboardUI();
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        void Authenticate(Action<bool> callback);
        bool authenticated { get; }
    }
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
    public class GameCenterPlatform : ILocalUser
    {
        readonly SortedDictionary<string, long> best = new SortedDictionary<string, long>();
        public bool authenticated { get; private set; }

        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            callback(true);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (!best.TryGetValue(board, out long old) || score > old) best[board] = score;
            callback(true);
        }

        public void ShowLeaderboardUI()
        {
            foreach (var entry in best) Console.WriteLine("Leaderboard " + entry.Key + ": local player " + entry.Value);
        }
    }
}
