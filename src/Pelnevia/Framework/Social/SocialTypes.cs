using System;

namespace Pelnevia.Framework.Social
{
    public interface ILeaderboard
    {
        string ID { get; }
        IScore[] Scores { get; }
    }

    public interface IScore
    {
        string UserID { get; }
        float Value { get; }
        DateTime Timestamp { get; }
    }

    public enum ScoreFilter
    {
        /// <summary>
        /// Every score on the leaderboard.
        /// </summary>
        AllFilters,
    }

    public enum UserOnlineState
    {
        Offline,
        Online,
    }

    /// <summary>
    /// The icon shown beside a player on the leaderboard. None has no sprite.
    /// </summary>
    public enum UserLeaderboardIcon
    {
        None,
        Developer,
        Supporter,
    }

    public class UserProfile
    {
        public string ID { get; internal set; }
        public string Name { get; internal set; }
    }
}
