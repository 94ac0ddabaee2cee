/*
 * On a player-tagged collision while the shared cooldown flag is set, clears the flag, removes one
 * chance and vibrates the device.
 */
using UnityEngine;

public class HurdlesCollisionScript : MonoBehaviour
{
	private void OnCollisionEnter(Collision col)
	{
		if (CollisionEnablingScript.CollisionEnabled && (col.gameObject.tag == "PlayerCollider" || col.gameObject.tag == "Player"))
		{
			CollisionEnablingScript.CollisionEnabled = false;
			GamePlayController.Chances--;
			Handheld.Vibrate();
		}
	}
}
