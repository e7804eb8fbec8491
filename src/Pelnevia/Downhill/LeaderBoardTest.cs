/*
 * Sends leaderboard requests from UI controls against a test route. On start it creates the social
 * and highscore managers on this GameObject and checks each frame until all platforms report a
 * connection. It then asks for the player's rank, and the rank callback requests the page of ten
 * scores that holds that rank. Each loaded score is logged with its user's profile. Other public
 * methods fetch the top ten, start and end a run, submit a random time, or change the nickname.
 */
using UnityEngine.UI;
using UnityEngine;
using System.Collections;
using Pelnevia.Framework.Social;
using Pelnevia.Downhill.Managers;
using Pelnevia.Downhill;

namespace Pelnevia.Downhill {

    public class LeaderBoardTest : MonoBehaviour
    {

        public InputField m_inputFieldNick;
        public Text m_webStatus;

        public Dropdown m_dropDownSelectSection;

        /// <summary>
        /// Route name and section IDs sent to HighscoreManager; SubmitNewHighscore picks one of
        /// these three sections at random.
        /// </summary>
        private readonly string ROUTE = "LBTestRoute";
        private readonly string[] SECTIONS = new string[] { "010", "020", "030" };

        IEnumerator Start()
        {
            Manager.Create<SocialManager>(gameObject);
            Manager.Create<HighscoreManager>(gameObject);
            // Waits one frame after creating the managers before checking the connection.
            yield return null;
            m_webStatus.text = "Connecting...";
            while (!SocialManager.AllPlatforms.IsConneted)
                yield return null;
            m_webStatus.text = "Connected";
            yield return null;

            GetLeaderboardAroundPlayer();
        }

        public void GetLeaderboardAroundPlayer()
        {
            HighscoreManager.GetRank(ROUTE, GetSectionFromDropDown(), ScoreFilter.AllFilters, OnRankCallback);
        }

        public void GetLeaderboardTop10()
        {
            int rangeShown = 10;
            HighscoreManager.GetScores(ROUTE, GetSectionFromDropDown(), 0, rangeShown, ScoreFilter.AllFilters, OnScoreLoaded);
        }

        private string GetSectionFromDropDown()
        {
            // Reads the label of the selected option; a label that is not exactly three characters
            // long, such as a five-letter one, is passed on as null instead of as a section ID.
            string section = m_dropDownSelectSection.options[m_dropDownSelectSection.value].text;
            if (section.Length != 3)
                section = null;
            return section;
        }

        void OnRankCallback(int rank)
        {
            m_webStatus.text = "Rank for unknown is " + rank;
            int scoreResolution = 10;
            // Rounds the rank down to a multiple of ten so the page starts on a boundary: rank 37
            // gives a rest of 7, and ten scores are requested starting at 30.
            int rest = rank % scoreResolution;
            HighscoreManager.GetScores(ROUTE, GetSectionFromDropDown(), rank - rest, scoreResolution, ScoreFilter.AllFilters, OnScoreLoaded);
        }

        void OnScoreLoaded(ILeaderboard leaderboard, IScore[] scores)
        {

            for (int i = 0; i < scores.Length; i++)
            {
                // Looks up each scorer's profile so the log shows their name and ID next to the
                // value and timestamp.
                var user = SocialManager.AllPlatforms.GetProfile(scores[i].UserID);
                Framework.Console.LogMessage("Leaderboard '" + leaderboard.ID + "': " + scores[i].Value.ToString() + " by " + user.Name + " (ID: " + user.ID + ") on " + scores[i].Timestamp);
            }
        }

        public void OnStartRun()
        {
            HighscoreManager.StartRun(ROUTE);
        }

        public void OnEndRun()
        {
            HighscoreManager.EndRun();
        }

        public void SubmitNewHighscore()
        {
            // The float overload of Random.Range includes both ends, giving a time from 12 to 40;
            // the int overload leaves out the upper bound, so the index is 0, 1 or 2.
            float time = Random.Range(12.0f, 40.0f);
            int sectionIndex = Random.Range(0, SECTIONS.Length);
            Debug.Log("Submitting score: " + time + " to section " + SECTIONS[sectionIndex]);
            HighscoreManager.CurrentRun.SubmitTimeForSection(SECTIONS[sectionIndex], time);
        }

        void Update()
        {

        }

        void OnLeaderboardLoaded(ILeaderboard leaderboard)
        {
            var scores = leaderboard.Scores;
            for (int i = 0; i < scores.Length; i++)
            {
                var user = SocialManager.AllPlatforms.GetProfile(scores[i].UserID);
                Framework.Console.LogMessage("Leaderboard '" + leaderboard.ID + "': " + scores[i].Value.ToString() + " by " + user.Name + " (ID: " + user.ID + ") on " + scores[i].Timestamp);
            }
        }

        void OnLeaderboardUpdated(bool success)
        {
            Framework.Console.LogMessage("Score submitted to leaderboard: {0}", success);
        }

        public void OnSubmitUserData()
        {
            SocialManager.AllPlatforms.UpdateProfile(m_inputFieldNick.text, OnUpdateProfile);
        }

        void UpdateState(UserOnlineState newState)
        {
            SocialManager.AllPlatforms.UpdateProfile(newState, OnUpdateState);
        }

        void OnUpdateProfile(bool success)
        {
            Framework.Console.LogDebug("Profile update {0}!", success ? "successful" : "failed");
        }

        void OnUpdateState(bool success)
        {
            Framework.Console.LogDebug("State update {0}!", success ? "successful" : "failed");
        }
    }
}
