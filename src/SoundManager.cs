/*
 * Awake publishes the instance as Sound; Sound_ClickButton plays clickButton through audioSource.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
	public static SoundManager Sound;
	public AudioSource audioSource;
	public AudioClip clickButton;

	void Awake ()
	{
		Sound = this;
	}

	public void Sound_ClickButton ()
	{
		audioSource.PlayOneShot (clickButton);
	}
}
