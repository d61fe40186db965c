// Stand-in for the game-services plug-in's platform: a local player signs in, the best score
// reported to each leaderboard is kept in memory, and showing a leaderboard prints it.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform
	{
		class LocalUser : ILocalUser
		{
			public bool authenticated { get; private set; }
			public void Authenticate(Action<bool> callback) { authenticated = true; callback(true); }
		}

		public static PlayGamesPlatform Instance { get; private set; }
		readonly LocalUser user = new LocalUser();
		readonly Dictionary<string, long> best = new Dictionary<string, long>();

		/// <summary>Makes the plug-in the active social platform; a new program (no platform active yet)
		/// starts with no player signed in and no scores.</summary>
		public static PlayGamesPlatform Activate()
		{
			if (Instance == null || Social.Active != Instance) Instance = new PlayGamesPlatform();
			Social.Active = Instance;
			return Instance;
		}

		public ILocalUser localUser { get { return user; } }

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			if (!user.authenticated) { callback(false); return; }
			long old;
			if (!best.TryGetValue(board, out old) || score > old) best[board] = score;
			callback(true);
		}

		public void ShowLeaderboardUI()
		{
			if (best.Count == 0) Debug.Log("leaderboard: no scores");
			foreach (var kv in best) Debug.Log("leaderboard " + kv.Key + ": " + kv.Value);
		}

		public void ShowAchievementsUI() { Debug.Log("achievements: none"); }
	}
}
