using System;
using UnityEngine;
using Pelnevia.Framework.Social;

namespace Pelnevia.Downhill.Managers
{
    /// <summary>
    /// Highscores of a route: one leaderboard for the route as a whole and one for each of its
    /// sections. A null section means the route as a whole.
    /// </summary>
    public class HighscoreManager : MonoBehaviour
    {
        #region Types

        /// <summary>
        /// A run down a route: each section time goes to its section's leaderboard as it is
        /// submitted, their total to the route's when the run ends.
        /// </summary>
        public class Run
        {
            private readonly string m_route;
            private float m_totalTime;

            internal Run(string route)
            {
                m_route = route;
            }

            public void SubmitTimeForSection(string section, float time)
            {
                m_totalTime += time;
                SubmitTime(m_route, section, time);
            }

            internal void End()
            {
                SubmitTime(m_route, null, m_totalTime);
            }
        }

        #endregion

        #region Statics

        public static Run CurrentRun { get; private set; }

        public static void StartRun(string route)
        {
            CurrentRun = new Run(route);
        }

        public static void EndRun()
        {
            CurrentRun.End();
            CurrentRun = null;
        }

        /// <summary>
        /// Answers the local player's 0-based rank, -1 when unranked.
        /// </summary>
        public static void GetRank(string route, string section, ScoreFilter filter, Action<int> callback)
        {
            SocialManager.AllPlatforms.LoadRank(GetLeaderboardID(route, section), filter, callback);
        }

        public static void GetScores(string route, string section, int start, int count, ScoreFilter filter, Action<ILeaderboard, IScore[]> callback)
        {
            SocialManager.AllPlatforms.LoadScores(GetLeaderboardID(route, section), start, count, filter, callback);
        }

        private static void SubmitTime(string route, string section, float time)
        {
            string leaderboardID = GetLeaderboardID(route, section);
            SocialManager.AllPlatforms.SubmitScore(leaderboardID, time, success =>
                Framework.Console.LogDebug("Time {0} submitted to '{1}': {2}", time, leaderboardID, success));
        }

        private static string GetLeaderboardID(string route, string section)
        {
            return section == null ? route : route + "_" + section;
        }

        #endregion
    }
}
