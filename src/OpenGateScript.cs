/*
 * Looks up and stores the player-tagged object at start; nothing happens per frame.
 */
using UnityEngine;

public class OpenGateScript : MonoBehaviour
{
	public GameObject PlayerVehicle;

	private void Start()
	{
		PlayerVehicle = GameObject.FindGameObjectWithTag("Player");
	}

	private void Update()
	{
	}
}
