// Stand-in for Google Play Games (GooglePlayGames), a sign-in and leaderboard service these machines lack.
// It signs the local user in when asked and keeps each leaderboard's best score in memory.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform
	{
		public static bool DebugLogEnabled { get; set; }
		public static PlayGamesPlatform Instance { get; } = new PlayGamesPlatform();

		readonly LocalUser user = new LocalUser();
		// The best score reported to each leaderboard id.
		public readonly Dictionary<string, long> scores = new Dictionary<string, long>();

		public ILocalUser localUser => user;

		public static PlayGamesPlatform Activate()
		{
			Social.Active = Instance;
			return Instance;
		}

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			bool ok = user.authenticated && !string.IsNullOrEmpty(board);
			if (ok && (!scores.TryGetValue(board, out var best) || score > best))
				scores[board] = score;
			callback(ok);
		}

		public void ShowLeaderboardUI(string board)
		{
			scores.TryGetValue(board, out var best);
			Debug.Log("Leaderboard " + board + ": best " + best);
		}

		public void SignOut() => user.authenticated = false;

		class LocalUser : ILocalUser
		{
			public bool authenticated { get; set; }

			public void Authenticate(Action<bool> callback)
			{
				authenticated = true;
				callback(true);
			}
		}
	}
}
