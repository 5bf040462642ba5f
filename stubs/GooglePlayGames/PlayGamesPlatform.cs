// Stand-in for the Google Play Games sign-in plug-in: once activated it is Social.Active; its
// local user signs in at once, and its leaderboards keep the best score reported to each.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		public static bool DebugLogEnabled;
		static readonly PlayGamesPlatform instance = new PlayGamesPlatform();
		readonly Dictionary<string, long> boards = new Dictionary<string, long>();
		bool signedIn;

		public ILocalUser localUser { get { return this; } }

		public static void Activate() { Social.Active = instance; }

		public void Authenticate(Action<bool> callback)
		{
			signedIn = true;
			callback(true);
		}

		public void SignOut() { signedIn = false; }

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			if (!signedIn) { callback(false); return; }
			if (!boards.TryGetValue(board, out long best) || score > best) boards[board] = score;
			callback(true);
		}

		public void ShowLeaderboardUI(string board)
		{
			Console.WriteLine("leaderboard " + board + ": " + (boards.TryGetValue(board, out long best) ? best.ToString() : "no score"));
		}
	}
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class TurnBasedMatch { }

	public class Invitation { }
}
