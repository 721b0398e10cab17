using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// One class, so that the tests, which share the engine's static state, run one at a time.
public class Tests
{
	/// <summary>
	/// GooglePlayManager.Instance is one object for the whole run, so every test sees the same
	/// scores.
	/// </summary>
	GooglePlayManager boards = GooglePlayManager.Instance;

	public Tests ()
	{
		Program.LoadScene ();
		// Connection state is static and outlives each test; starting signed out makes each first
		// leaderboard action only sign in.
		GooglePlayConnection.State = GPConnectionState.STATE_DISCONNECTED;
		// Clears what earlier tests submitted or showed.
		boards.scores.Clear ();
		boards.leaderBoardsShown = false;
		PlayerPrefs.SetInt ("TotalLevelDone", 2);
		PlayerPrefs.SetInt ("HighScore_1", 120);
		PlayerPrefs.SetInt ("HighScore_3", 45);
		PlayerPrefs.SetInt ("HighScore_4", 1000);
		PlayerPrefs.SetInt ("EndLessHighScore", 300);
		PlayerPrefs.SetInt ("HighScoreEL", 410);
	}

	[Fact]
	public void LeaderboardButtonSignsInThenSubmitsAndShows ()
	{
		Program.gpps.btn_LeaderBoard.onClick.Invoke ();
		Assert.Empty (boards.scores);
		Assert.False (boards.leaderBoardsShown);
		Program.gpps.btn_LeaderBoard.onClick.Invoke ();
		Assert.Equal (165, boards.scores["YOUR_LEADERBOARD_ID_TOTAL_SCORE"]);
		Assert.Equal (3, boards.scores["YOUR_LEADERBOARD_ID_LEVELS"]);
		Assert.Equal (300, boards.scores["YOUR_LEADERBOARD_ID_ENDLESS"]);
		Assert.Equal (410, boards.scores["YOUR_LEADERBOARD_ID_ENDLESS_HIGH"]);
		Assert.True (boards.leaderBoardsShown);
	}

	[Fact]
	public void LDConectSignsInThenSubmitsWithLevelsCappedAt32 ()
	{
		PlayerPrefs.SetInt ("TotalLevelDone", 40);
		Program.gpps.LDConect ();
		Assert.Empty (boards.scores);
		Program.gpps.LDConect ();
		Assert.Equal (32, boards.scores["YOUR_LEADERBOARD_ID_LEVELS"]);
		Assert.Equal (1165, boards.scores["YOUR_LEADERBOARD_ID_TOTAL_SCORE"]);
		Assert.False (boards.leaderBoardsShown);
	}

	[Fact]
	public void ShowLeaderBoadOpensTheScreen ()
	{
		Program.gpps.showLeaderBoad ();
		Assert.True (boards.leaderBoardsShown);
	}

	[Theory]
	[InlineData (ShowResult.Finished, 1)]
	[InlineData (ShowResult.Skipped, 1)]
	[InlineData (ShowResult.Failed, 0)]
	public void BonusHealthButtonPausesUntilTheAdvertClosesAndRewards (ShowResult outcome, int health)
	{
		// A scale other than 1 shows that closing the advert restores the earlier scale rather
		// than a fixed 1.
		Time.timeScale = 0.5f;
		Program.unityAds.Btn_BonusHealth.onClick.Invoke ();
		MonoBehaviour.RunFrame ();
		Assert.Equal (0f, Time.timeScale);
		// Close calls the resultCallback given to Show with this outcome; only Failed is expected
		// to leave health at 0.
		Advertisement.Close (outcome);
		MonoBehaviour.RunFrame ();
		Assert.Equal (health, Defeat.instance.health);
		Assert.Equal (0.5f, Time.timeScale);
	}

	[Fact]
	public void SharedShowAdGivesNoHealthAndDoesNothingWhileAnAdvertShows ()
	{
		SoundManager.Sound = null;
		Time.timeScale = 1f;
		UnityAds1.instance.ShowAd ("");
		Assert.Equal (0f, Time.timeScale);
		// A second call while the advert still shows is expected to start nothing, so the single
		// Close below ends it.
		UnityAds1.instance.ShowAd ("");
		Advertisement.Close (ShowResult.Finished);
		MonoBehaviour.RunFrame ();
		Assert.Equal (0, Defeat.instance.health);
		Assert.Equal (1f, Time.timeScale);
	}
}
