/*
 * Carries the player on a rotating platform. When the player is within 0.8 units of the platform
 * on both x and z, the vehicle becomes kinematic, is parented to the platform and starts the
 * Rotate animation. PlayerMakeActive undoes this, restoring the saved parent, unit scale and
 * physics. The static IsRotatingPlatform flag stays true while the player is carried.
 */
using UnityEngine;

public class RotatingPlatform : MonoBehaviour
{
	private GameObject MainPlayer;

	public static bool IsRotatingPlatform;

	private Transform PlayerParent;

	private void Start()
	{
		MainPlayer = GameObject.FindGameObjectWithTag("Player");
		IsRotatingPlatform = false;
	}

	private void Update()
	{
		if (CanvasController.GamePlayEnabled)
		{
			// Moving 10 or more units away clears Rotate, so the platform can take the player
			// again.
			if (Vector3.Distance(MainPlayer.transform.position, base.transform.position) >= 10f)
			{
				GetComponent<Animator>().SetBool("Rotate", value: false);
			}
			// If the tracked player was deactivated, the lookup runs again so the active
			// player-tagged object is followed.
			if (!MainPlayer.activeSelf)
			{
				MainPlayer = GameObject.FindGameObjectWithTag("Player");
			}
			// Only world x and z are tested, so height is ignored. For example, a platform at x 5
			// accepts player x from 4.2 to 5.8.
			if (!GetComponent<Animator>().GetBool("Rotate") && MainPlayer.transform.position.x <= base.transform.position.x + 0.8 && MainPlayer.transform.position.x >= base.transform.position.x - 0.8 && MainPlayer.transform.position.z <= base.transform.position.z + 0.8 && MainPlayer.transform.position.z >= base.transform.position.z - 0.8)
			{
				// The previous parent is saved here so PlayerMakeActive can restore it.
				PlayerParent = MainPlayer.transform.parent;
				GetComponent<AudioSource>().PlayDelayed(0.5f);
				MainPlayer.GetComponent<Rigidbody>().isKinematic = true;
				IsRotatingPlatform = true;
				GetComponent<Collider>().enabled = false;
				MainPlayer.transform.parent = base.transform;
				GetComponent<Animator>().SetBool("Rotate", value: true);
			}
		}
	}

	public void PlayerMakeActive()
	{
		MainPlayer.transform.parent = PlayerParent;
		// Local scale is set back to one after the player leaves the platform's hierarchy.
		MainPlayer.transform.localScale = new Vector3(1f, 1f, 1f);
		GetComponent<Collider>().enabled = true;
		MainPlayer.GetComponent<Rigidbody>().isKinematic = false;
		IsRotatingPlatform = false;
	}
}
