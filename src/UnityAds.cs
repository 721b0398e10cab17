/*
 * Sets up Unity Ads on Awake and shows an ad when the bonus-health button is clicked. A finished
 * or skipped ad calls Defeat.instance.TakeHealthFinish, and a failed one does nothing. While the
 * ad plays, WaitForAd pauses game time and then restores it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using System;

public class UnityAds : MonoBehaviour
{
	//General Ad Script. Use to show ad from this script

	//Make buttons need to show the ad = each for 1 button
	public Button Btn_BonusHealth;
	// Use this for initialization

	void Start ()
	{
		Btn_BonusHealth.onClick.AddListener (() => 
		{
			ShowAd();
		});
	}

	void Awake ()
	{
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", true);
	}


	public void ShowAd (string zone = "")
	{
		if (SoundManager.Sound)
			SoundManager.Sound.Sound_ClickButton ();
		// An empty zone becomes null so the default placement is used.
		if (string.Equals (zone, ""))

			zone = null;

		ShowOptions options = new ShowOptions ();

		options.resultCallback = AdCallbackhandler;

		// If no ad is ready, nothing is shown, no callback runs and time is not paused.
		if (Advertisement.IsReady (zone)) {
			Advertisement.Show (zone, options);
			StartCoroutine (WaitForAd ());
		}

	}

	void AdCallbackhandler (ShowResult result)
	{
		switch (result) {
		case ShowResult.Finished:
			Defeat.instance.TakeHealthFinish ();
			break;

		case ShowResult.Skipped:
			Defeat.instance.TakeHealthFinish ();
			break;

		case ShowResult.Failed:
			break;
		}
	}

	IEnumerator WaitForAd ()
	{
		float currentTimeScale = Time.timeScale;

		Time.timeScale = 0f;

		// yield return null is not slowed by a zero timeScale, so polling continues while the game
		// is paused.
		yield return null;

		while (Advertisement.isShowing)

			yield return null;

		// Restores the saved scale, e.g. 1 becomes 0 during the ad and then returns to 1.
		Time.timeScale = currentTimeScale;
	}
}
