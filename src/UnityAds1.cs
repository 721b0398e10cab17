/*
 * Runs the same ad flow as UnityAds but without a button: other code calls ShowAd through the
 * static instance. Every ad result is ignored, so only the time pause while the ad plays affects
 * the game.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using System;

public class UnityAds1 : MonoBehaviour
{
	//General Ad Script. Use to show ad from this script

	public static UnityAds1 instance;


	void Awake ()
	{
		// Each Awake overwrites instance, so the last object to wake is the one reached through
		// it.
		instance = this;
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", true);
	}


	public void ShowAd (string zone = "")
	{
		if (SoundManager.Sound)
			SoundManager.Sound.Sound_ClickButton ();
		if (string.Equals (zone, ""))

			zone = null;

		ShowOptions options = new ShowOptions ();

		options.resultCallback = AdCallbackhandler;

		if (Advertisement.IsReady (zone)) {
			Advertisement.Show (zone, options);
			StartCoroutine (WaitForAd ());
		}

	}

	/// <summary>
	/// All three results just break, so a finished, skipped or failed ad changes nothing in the
	/// game.
	/// </summary>
	void AdCallbackhandler (ShowResult result)
	{
		switch (result) {
		case ShowResult.Finished:
			break;

		case ShowResult.Skipped:
			break;

		case ShowResult.Failed:
			break;
		}
	}

	IEnumerator WaitForAd ()
	{
		float currentTimeScale = Time.timeScale;

		Time.timeScale = 0f;

		yield return null;

		while (Advertisement.isShowing)

			yield return null;

		Time.timeScale = currentTimeScale;
	}
}
