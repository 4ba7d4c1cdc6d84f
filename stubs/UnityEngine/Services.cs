// Stand-in for Unity's PlayerPrefs and Debug, and for Game Center behind Social (a sign-in and leaderboard service, not rebuilt):
// the local user always signs in, and reported scores are kept in memory under their board's id.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) { int value; return ints.TryGetValue(key, out value) ? value : 0; }
		public static void SetInt(string key, int value) { ints[key] = value; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public class LocalUser
	{
		public void Authenticate(Action<bool> callback) { callback(true); }
	}

	public class Leaderboard
	{
		public string id;
	}

	public static class Social
	{
		public static readonly Dictionary<string, long> scores = new Dictionary<string, long>();
		public static LocalUser localUser = new LocalUser();
		public static Leaderboard CreateLeaderboard() { return new Leaderboard(); }

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			scores[board] = score;
			callback(true);
		}

		public static void ShowLeaderboardUI()
		{
			Console.WriteLine("Leaderboards:");
			foreach (var board in scores) Console.WriteLine("  " + board.Key + ": " + board.Value);
		}
	}
}
