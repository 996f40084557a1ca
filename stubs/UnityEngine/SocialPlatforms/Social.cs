// Stand-in for Unity's Social API on Game Center (UnityEngine.SocialPlatforms): a local player who
// signs in when asked; scores and achievement progress are kept for the run; the leaderboard and
// achievements screens print a line with what was reported.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;

namespace UnityEngine.SocialPlatforms
{
    public interface IUserProfile
    {
        string userName { get; }
        string id { get; }
        Texture2D image { get; }
    }

    public interface ILocalUser : IUserProfile
    {
        bool authenticated { get; }
        IUserProfile[] friends { get; }
        void Authenticate(Action<bool> callback);
    }

    public interface IAchievement
    {
        string id { get; }
    }

    public interface IAchievementDescription
    {
        string id { get; }
    }
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
    public class GameCenterPlatform
    {
        internal class LocalUser : ILocalUser
        {
            public bool authenticated { get; set; }
            public string userName => "Player";
            public string id => "G:1000000001";
            public Texture2D image { get; } = new Texture2D { name = "playerImage" };
            public IUserProfile[] friends => new IUserProfile[0];

            /// <summary>
            /// Here sign-in always succeeds and calls back at once, within this call. On Game
            /// Center the answer comes later and can be false.
            /// </summary>
            public void Authenticate(Action<bool> callback)
            {
                authenticated = true;
                Console.WriteLine("Game Center: signed in as " + userName + " (" + id + ")");
                callback?.Invoke(true);
            }
        }

        internal readonly LocalUser user = new LocalUser();
        internal readonly Dictionary<string, long> scores = new Dictionary<string, long>();
        internal readonly Dictionary<string, double> achievements = new Dictionary<string, double>();

        /// <summary>The profiles of the ids that Game Center knows: here the signed-in player alone.</summary>
        public void LoadUsers(string[] userIds, Action<IUserProfile[]> callback)
        {
            callback(userIds.Where(id => user.authenticated && id == user.id).Select(id => (IUserProfile)user).ToArray());
        }

        public static void ResetAllAchievements(Action<bool> callback)
        {
            Social.Active.achievements.Clear();
            callback?.Invoke(true);
        }
    }
}

namespace UnityEngine
{
    public static class Social
    {
        /// <summary>A fresh start of the player: nobody signed in, nothing reported.</summary>
        internal static void Reset() => Active = new GameCenterPlatform();

        public static GameCenterPlatform Active { get; private set; } = new GameCenterPlatform();

        public static ILocalUser localUser => Active.user;

        public static void ShowLeaderboardUI()
        {
            Console.WriteLine("Game Center leaderboard: " + string.Join(", ", Active.scores.Select(s => s.Key + " " + s.Value)));
        }

        public static void ShowAchievementsUI()
        {
            Console.WriteLine("Game Center achievements: " + string.Join(", ", Active.achievements.Select(a => a.Key + " " + a.Value + "%")));
        }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            if (Active.user.authenticated) Active.scores[board] = Math.Max(score, Active.scores.GetValueOrDefault(board));
            callback?.Invoke(Active.user.authenticated);
        }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (Active.user.authenticated) Active.achievements[achievementID] = progress;
            callback?.Invoke(Active.user.authenticated);
        }
    }
}
