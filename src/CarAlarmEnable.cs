/*
 * Turns on this object's audio source after a player-tagged collision, then turns it off and
 * resets the timer once six seconds have built up.
 */
using UnityEngine;

public class CarAlarmEnable : MonoBehaviour
{
	public bool AlarmEnabled;

	public float time;

	private void Start()
	{
		AlarmEnabled = false;
	}

	private void Update()
	{
		if (AlarmEnabled)
		{
			if (!GetComponent<AudioSource>().enabled)
			{
				GetComponent<AudioSource>().enabled = true;
			}
			if (time < 6f)
			{
				time += Time.deltaTime;
				// A collision during the alarm sets the flag again but leaves time unchanged, so
				// the six-second count does not restart.
				return;
			}
			AlarmEnabled = false;
			GetComponent<AudioSource>().enabled = false;
			time = 0f;
		}
	}

	private void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag == "PlayerCollider" || col.gameObject.tag == "Player")
		{
			AlarmEnabled = true;
		}
	}
}
