/*
 * Adds up the saved per-level high scores and a capped level count from PlayerPrefs, then submits
 * them with two endless-mode scores to Google Play leaderboards. This happens only when Google
 * Play is already connected; otherwise a connection is started and nothing is submitted on that
 * call. Show_LeaderBoard_SignIn also opens the leaderboard UI afterwards, LDConect only submits,
 * and showLeaderBoad only opens the UI.
 */
using SA.Common.Pattern;
using UnityEngine;
using UnityEngine.UI;

public class GPPS : MonoBehaviour
{ 
	public Button btn_LeaderBoard;
	long TotalHighScore;
	int levels;

    // Use this for initialization
    void Start()
    {
		// btn_LeaderBoard must be assigned before Start runs, because the click listener is
		// attached to it here.
		btn_LeaderBoard.onClick.AddListener (() => {

			Show_LeaderBoard_SignIn();
		});
    }

    // Update is called once per frame
    void Update()
	{
	}


	public void Show_LeaderBoard_SignIn()
	{
		// The field keeps its value between calls, so it is cleared here or each click would add
		// the sums again.
		TotalHighScore=0;
		SoundManager.Sound.Sound_ClickButton ();
		// The loop runs from 0 to TotalLevelDone inclusive, e.g. TotalLevelDone 3 sums HighScore_1
		// through HighScore_4, and any missing key adds 0.
		for (int i =0; i <= PlayerPrefs.GetInt ("TotalLevelDone"); i++) {
			TotalHighScore += PlayerPrefs.GetInt ("HighScore_" + (i + 1).ToString ());
		}
		// Caps the submitted level at 32, e.g. TotalLevelDone 10 gives 11 and TotalLevelDone 40
		// gives 32.
		if (PlayerPrefs.GetInt ("TotalLevelDone") >= 32) {
			levels = 32;
		} else {
			levels = PlayerPrefs.GetInt ("TotalLevelDone") + 1;
		}
		if (GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED)
		{
			GooglePlayManager.Instance.SubmitScoreById ("YOUR_LEADERBOARD_ID_TOTAL_SCORE", TotalHighScore);
			GooglePlayManager.Instance.SubmitScoreById ("YOUR_LEADERBOARD_ID_LEVELS", levels);
			GooglePlayManager.Instance.SubmitScoreById ("YOUR_LEADERBOARD_ID_ENDLESS", PlayerPrefs.GetInt ("EndLessHighScore"));
			GooglePlayManager.Instance.SubmitScoreById ("YOUR_LEADERBOARD_ID_ENDLESS_HIGH", PlayerPrefs.GetInt ("HighScoreEL"));
			GooglePlayManager.Instance.ShowLeaderBoardsUI();
		}
		else
		{
			// Only connects here, so the player must press again once connected to submit scores.
			GooglePlayConnection.Instance.Connect();
		}
	}
	public void showLeaderBoad()
	{
		GooglePlayManager.Instance.ShowLeaderBoardsUI ();
	}

	/// <summary>
	/// Repeats the score calculation of Show_LeaderBoard_SignIn but submits without opening the
	/// leaderboard UI.
	/// </summary>
	public void LDConect()
	{
		TotalHighScore=0;
		SoundManager.Sound.Sound_ClickButton ();
		for (int i =0; i <= PlayerPrefs.GetInt ("TotalLevelDone"); i++) {
			TotalHighScore += PlayerPrefs.GetInt ("HighScore_" + (i + 1).ToString ());
		}
		if (PlayerPrefs.GetInt ("TotalLevelDone") >= 32) {
			levels = 32;
		} else {
			levels = PlayerPrefs.GetInt ("TotalLevelDone") + 1;
		}
		if (GooglePlayConnection.State != GPConnectionState.STATE_CONNECTED)
		{
			GooglePlayConnection.Instance.Connect();
		}
		else
		{
			GooglePlayManager.Instance.SubmitScoreById ("YOUR_LEADERBOARD_ID_TOTAL_SCORE", TotalHighScore);
			GooglePlayManager.Instance.SubmitScoreById ("YOUR_LEADERBOARD_ID_LEVELS", levels);
			GooglePlayManager.Instance.SubmitScoreById ("YOUR_LEADERBOARD_ID_ENDLESS", PlayerPrefs.GetInt ("EndLessHighScore"));
			GooglePlayManager.Instance.SubmitScoreById ("YOUR_LEADERBOARD_ID_ENDLESS_HIGH", PlayerPrefs.GetInt ("HighScoreEL"));
		}

	}
}
