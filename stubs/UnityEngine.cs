// Stand-in for the Unity engine, which can't run here: only the members that the scripts and the
// example call. The example does the engine's part with SendMessage and RunFrame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour
	{
		static List<IEnumerator> routines = new List<IEnumerator> ();

		public static implicit operator bool (MonoBehaviour behaviour)
		{
			return behaviour != null;
		}

		// Runs the routine to its first yield at once and keeps it running while it has more.
		public void StartCoroutine (IEnumerator routine)
		{
			if (routine.MoveNext ())
				routines.Add (routine);
		}

		// Calls the script's own Awake, Start or Update; nothing when it has none.
		public void SendMessage (string methodName)
		{
			GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, null);
		}

		// Runs one frame: steps each running coroutine once and drops the finished ones.
		public static void RunFrame ()
		{
			routines.RemoveAll (routine => !routine.MoveNext ());
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> saved = new Dictionary<string, int> ();

		public static int GetInt (string key)
		{
			return saved.GetValueOrDefault (key);
		}

		public static void SetInt (string key, int value)
		{
			saved[key] = value;
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;
	}

	public class AudioClip
	{
		public string name;
	}

	// The speaker: writes what it plays on the console.
	public class AudioSource
	{
		public void PlayOneShot (AudioClip clip)
		{
			Console.WriteLine ("Sound: " + clip.name);
		}
	}
}

namespace UnityEngine.UI
{
	public class Button
	{
		public ButtonClickedEvent onClick = new ButtonClickedEvent ();

		public class ButtonClickedEvent
		{
			Action listeners;

			public void AddListener (Action call)
			{
				listeners += call;
			}

			public void Invoke ()
			{
				listeners?.Invoke ();
			}
		}
	}
}
