// A plain stand-in for the Google Play Games plugin, a sign-in and leaderboard service.
using UnityEngine;

namespace GooglePlayGames;

public class PlayGamesPlatform : ISocialPlatform
{
	static Dictionary<string, long> scores = new();

	public static void Activate () => Social.Active = new PlayGamesPlatform();

	public void Authenticate (Action<bool> callback) => callback(true);

	public void ReportScore (long score, string board, Action<bool> callback)
	{
		scores[board] = score;
		callback(true);
	}

	public void ShowLeaderboardUI (string board) =>
		Console.WriteLine("Leaderboard " + board + ": " + (scores.ContainsKey(board) ? scores[board] : "no score"));
}
