// Stand-in for the online service behind the game's social platform (sign-in, profiles,
// leaderboards), kept in memory. Like a server it answers each request on a later frame. The host
// may add other players and their times before a run.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace OnlineService
{
	public class LeaderboardEntry
	{
		public string userId;
		public float time;
		public DateTime timestamp;
	}

	public static class Service
	{
		private class Player
		{
			public string name;
			public string onlineState = "Offline";
		}

		private class Pump : MonoBehaviour
		{
			void Update()
			{
				var answers = s_pending;
				s_pending = new List<Action>();
				foreach (var answer in answers)
					answer();
			}
		}

		private static readonly Dictionary<string, Player> s_players = new Dictionary<string, Player>();
		private static readonly Dictionary<string, Dictionary<string, LeaderboardEntry>> s_boards = new Dictionary<string, Dictionary<string, LeaderboardEntry>>();
		private static List<Action> s_pending = new List<Action>();
		private static Pump s_pump;

		#region Host

		public static void Reset()
		{
			s_players.Clear();
			s_boards.Clear();
			s_pending.Clear();
		}

		/// <summary>
		/// Registers another player and returns the id.
		/// </summary>
		public static string AddPlayer(string name)
		{
			string id = (1000 + s_players.Count).ToString();
			s_players[id] = new Player { name = name };
			return id;
		}

		/// <summary>
		/// Keeps the player's best (lowest) time on the leaderboard, with the time it was set.
		/// </summary>
		public static void AddTime(string leaderboardId, string userId, float time)
		{
			Dictionary<string, LeaderboardEntry> board;
			if (!s_boards.TryGetValue(leaderboardId, out board))
				s_boards[leaderboardId] = board = new Dictionary<string, LeaderboardEntry>();
			LeaderboardEntry best;
			if (!board.TryGetValue(userId, out best) || time < best.time)
				board[userId] = new LeaderboardEntry { userId = userId, time = time, timestamp = DateTime.UtcNow };
		}

		#endregion

		#region Requests

		/// <summary>
		/// Gives the local player an id and a name.
		/// </summary>
		public static void SignIn(Action<string, string> onSignedIn)
		{
			Answer(() =>
			{
				string id = AddPlayer("Player");
				s_players[id].name = "Player " + id;
				s_players[id].onlineState = "Online";
				onSignedIn(id, s_players[id].name);
			});
		}

		/// <summary>
		/// An empty name is refused.
		/// </summary>
		public static void SetName(string userId, string name, Action<bool> onDone)
		{
			Answer(() =>
			{
				bool valid = s_players.ContainsKey(userId) && !string.IsNullOrEmpty(name) && name.Trim().Length > 0;
				if (valid)
					s_players[userId].name = name;
				onDone(valid);
			});
		}

		public static void SetOnlineState(string userId, string state, Action<bool> onDone)
		{
			Answer(() =>
			{
				bool known = s_players.ContainsKey(userId);
				if (known)
					s_players[userId].onlineState = state;
				onDone(known);
			});
		}

		/// <summary>
		/// Answers the names of the known ones among the players asked for.
		/// </summary>
		public static void GetNames(string[] userIds, Action<Dictionary<string, string>> onDone)
		{
			Answer(() => onDone(userIds.Where(s_players.ContainsKey).Distinct().ToDictionary(id => id, id => s_players[id].name)));
		}

		public static void SubmitTime(string leaderboardId, string userId, float time, Action<bool> onDone)
		{
			Answer(() =>
			{
				AddTime(leaderboardId, userId, time);
				onDone(true);
			});
		}

		/// <summary>
		/// The player's 0-based rank, -1 when the player has no time there.
		/// </summary>
		public static void GetRank(string leaderboardId, string userId, Action<int> onDone)
		{
			Answer(() => onDone(Ranked(leaderboardId).FindIndex(e => e.userId == userId)));
		}

		/// <summary>
		/// The entries from rank start on, at most count, best time first.
		/// </summary>
		public static void GetPage(string leaderboardId, int start, int count, Action<LeaderboardEntry[]> onDone)
		{
			Answer(() => onDone(Ranked(leaderboardId).Skip(Math.Max(start, 0)).Take(count).ToArray()));
		}

		#endregion

		private static List<LeaderboardEntry> Ranked(string leaderboardId)
		{
			Dictionary<string, LeaderboardEntry> board;
			if (!s_boards.TryGetValue(leaderboardId, out board))
				return new List<LeaderboardEntry>();
			return board.Values.OrderBy(e => e.time).ThenBy(e => e.timestamp).ToList();
		}

		private static void Answer(Action answer)
		{
			if (s_pump == null)
				s_pump = new GameObject("OnlineService").AddComponent<Pump>();
			s_pending.Add(answer);
		}
	}
}
