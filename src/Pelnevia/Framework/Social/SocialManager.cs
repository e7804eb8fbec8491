using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using OnlineService;

namespace Pelnevia.Framework.Social
{
    /// <summary>
    /// The connection to the online service: signs the local player in, keeps the profiles it has
    /// seen and carries the leaderboard requests.
    /// </summary>
    public class SocialManager : MonoBehaviour
    {
        #region Types

        private class Score : IScore
        {
            public string UserID { get; set; }
            public float Value { get; set; }
            public DateTime Timestamp { get; set; }
        }

        private class Leaderboard : ILeaderboard
        {
            public string ID { get; set; }
            public IScore[] Scores { get; set; }
        }

        #endregion

        #region Statics

        private static SocialManager s_instance;

        /// <summary>
        /// The manager that speaks for every platform the player is signed in to.
        /// </summary>
        public static SocialManager AllPlatforms
        {
            get { return s_instance; }
        }

        #endregion

        #region Fields

        private readonly Dictionary<string, UserProfile> m_profiles = new Dictionary<string, UserProfile>();
        private string m_localUserID;

        #endregion

        #region Init

        private void Awake()
        {
            s_instance = this;
            Service.SignIn(OnSignedIn);
        }

        private void OnSignedIn(string userID, string name)
        {
            m_localUserID = userID;
            m_profiles[userID] = new UserProfile { ID = userID, Name = name };
        }

        #endregion

        #region Methods

        public bool IsConneted
        {
            get { return m_localUserID != null; }
        }

        /// <summary>
        /// The profile of a player seen so far, null for one not seen.
        /// </summary>
        public UserProfile GetProfile(string userID)
        {
            UserProfile profile;
            m_profiles.TryGetValue(userID, out profile);
            return profile;
        }

        public void UpdateProfile(string name, Action<bool> callback)
        {
            Service.SetName(m_localUserID, name, success =>
            {
                if (success)
                    m_profiles[m_localUserID].Name = name;
                callback(success);
            });
        }

        public void UpdateProfile(UserOnlineState state, Action<bool> callback)
        {
            Service.SetOnlineState(m_localUserID, state.ToString(), callback);
        }

        internal void SubmitScore(string leaderboardID, float value, Action<bool> callback)
        {
            Service.SubmitTime(leaderboardID, m_localUserID, value, callback);
        }

        internal void LoadRank(string leaderboardID, ScoreFilter filter, Action<int> callback)
        {
            Service.GetRank(leaderboardID, m_localUserID, callback);
        }

        /// <summary>
        /// Loads a page of scores and the profiles of their players, then hands the page on.
        /// </summary>
        internal void LoadScores(string leaderboardID, int start, int count, ScoreFilter filter, Action<ILeaderboard, IScore[]> callback)
        {
            Service.GetPage(leaderboardID, start, count, entries =>
                Service.GetNames(entries.Select(e => e.userId).ToArray(), names =>
                {
                    foreach (var name in names)
                        m_profiles[name.Key] = new UserProfile { ID = name.Key, Name = name.Value };
                    IScore[] scores = entries.Select(e => new Score { UserID = e.userId, Value = e.time, Timestamp = e.timestamp }).ToArray();
                    callback(new Leaderboard { ID = leaderboardID, Scores = scores }, scores);
                }));
        }

        #endregion
    }
}
