using UnityEngine;

public class Defeat : MonoBehaviour
{
	public static Defeat instance;
	public int health;

	void Awake ()
	{
		instance = this;
	}

	// The bonus health that a watched advert gives.
	public void TakeHealthFinish ()
	{
		health++;
	}
}
