// Stand-in for Google Play Games' sign-in and leaderboards, which can't be reached here: signing in
// always succeeds, and the leaderboards are kept in memory.
using System;
using System.Collections.Generic;
using SA.Common.Pattern;
using UnityEngine;

namespace SA.Common.Pattern
{
	public class Singleton<T> : MonoBehaviour where T : new ()
	{
		static T instance;

		public static T Instance
		{
			get
			{
				if (instance == null)
					instance = new T ();
				return instance;
			}
		}
	}
}

public enum GPConnectionState
{
	STATE_DISCONNECTED,
	STATE_CONNECTED
}

public class GooglePlayConnection : Singleton<GooglePlayConnection>
{
	public static GPConnectionState State = GPConnectionState.STATE_DISCONNECTED;

	public void Connect ()
	{
		Console.WriteLine ("Signed in to Google Play Games");
		State = GPConnectionState.STATE_CONNECTED;
	}
}

public class GooglePlayManager : Singleton<GooglePlayManager>
{
	// The player's best score on each leaderboard, by its id.
	public Dictionary<string, long> scores = new Dictionary<string, long> ();
	public bool leaderBoardsShown;

	public void SubmitScoreById (string leaderboardId, long score)
	{
		Console.WriteLine ("Submitted " + score + " to " + leaderboardId);
		if (score > scores.GetValueOrDefault (leaderboardId, long.MinValue))
			scores[leaderboardId] = score;
	}

	public void ShowLeaderBoardsUI ()
	{
		leaderBoardsShown = true;
		foreach (KeyValuePair<string, long> board in scores)
			Console.WriteLine ("Leaderboard " + board.Key + ": " + board.Value);
	}
}
