/*
 * Plays the Animator's OpenGate animation when a player-tagged collider enters this trigger and
 * closes it when that collider leaves. This object's audio plays half a second after each change.
 */
using UnityEngine;

public class BarrierScript : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnTriggerEnter(Collider col)
	{
		// The gate must be closed for an enter to act, so extra enter events while it is open do
		// not replay the sound.
		if (col.gameObject.tag.Contains("Player") && !GetComponent<Animator>().GetBool("OpenGate"))
		{
			GetComponent<Animator>().SetBool("OpenGate", value: true);
			GetComponent<AudioSource>().PlayDelayed(0.5f);
		}
	}

	private void OnTriggerExit(Collider col2)
	{
		if (col2.gameObject.tag.Contains("Player") && GetComponent<Animator>().GetBool("OpenGate"))
		{
			GetComponent<Animator>().SetBool("OpenGate", value: false);
			GetComponent<AudioSource>().PlayDelayed(0.5f);
		}
	}
}
