// The program's start. It does the Unity engine's part: loads the scene, takes the saved game
// (KEY=VALUE) and the advert's outcome (ad=Finished, ad=Skipped or ad=Failed) from its arguments,
// and clicks as a player would.
using System;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public static class Program
{
	public static GPPS gpps;
	public static UnityAds unityAds;

	// Creates the scene's scripts, sends Awake to all of them, then Start.
	public static void LoadScene ()
	{
		SoundManager sound = new SoundManager ();
		sound.audioSource = new AudioSource ();
		sound.clickButton = new AudioClip { name = "click" };
		gpps = new GPPS { btn_LeaderBoard = new Button () };
		unityAds = new UnityAds { Btn_BonusHealth = new Button () };
		MonoBehaviour[] scene = { sound, new Defeat (), gpps, unityAds, new UnityAds1 () };
		foreach (MonoBehaviour script in scene)
			script.SendMessage ("Awake");
		foreach (MonoBehaviour script in scene)
			script.SendMessage ("Start");
	}

	static void Main (string[] args)
	{
		ShowResult outcome = ShowResult.Finished;
		foreach (string arg in args) {
			string[] pair = arg.Split ('=');
			if (pair[0] == "ad")
				outcome = Enum.Parse<ShowResult> (pair[1]);
			else
				PlayerPrefs.SetInt (pair[0], int.Parse (pair[1]));
		}
		LoadScene ();
		gpps.btn_LeaderBoard.onClick.Invoke ();
		gpps.btn_LeaderBoard.onClick.Invoke ();
		unityAds.Btn_BonusHealth.onClick.Invoke ();
		MonoBehaviour.RunFrame ();
		Console.WriteLine ("Time scale while the advert shows: " + Time.timeScale);
		Advertisement.Close (outcome);
		MonoBehaviour.RunFrame ();
		Console.WriteLine ("Health: " + Defeat.instance.health + "; time scale: " + Time.timeScale);
	}
}
