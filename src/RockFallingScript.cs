/*
 * Drops this rock when the player comes closer than Distance. Gravity and the collider switch on,
 * and PlaySound enables the audio, then disables it five seconds after that call.
 */
using System.Collections;
using UnityEngine;

public class RockFallingScript : MonoBehaviour
{
	public GameObject PlayerVehicle;

	public int Distance;

	private void Start()
	{
		PlayerVehicle = GameObject.FindGameObjectWithTag("Player");
	}

	private void Update()
	{
		if (Vector3.Distance(base.transform.position, PlayerVehicle.transform.position) < (float)Distance)
		{
			GetComponent<Rigidbody>().useGravity = true;
			GetComponent<Collider>().enabled = true;
			StartCoroutine(PlaySound());
		}
	}

	private IEnumerator PlaySound()
	{
		GetComponent<AudioSource>().enabled = true;
		yield return new WaitForSeconds(5f);
		GetComponent<AudioSource>().enabled = false;
	}
}
