/*
 * Other scripts set the static PlayingDing flag. Update plays this object's audio once and clears
 * the flag, so several requests in one frame give one play.
 */
using UnityEngine;

public class PlayDingSound : MonoBehaviour
{
	public AudioSource AudSrc;

	public static bool PlayingDing;

	private void Start()
	{
		AudSrc = GetComponent<AudioSource>();
		PlayingDing = false;
	}

	private void Update()
	{
		if (PlayingDing)
		{
			PlayDingOnce();
			PlayingDing = false;
		}
	}

	public void PlayDingOnce()
	{
		AudSrc.Play();
	}
}
