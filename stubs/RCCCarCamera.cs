// Small replacement for the car-camera asset the gameplay scene uses (RCCCarCamera and
// RCCCamManager), written from the game's calls: GameModeSelection points playerCar at the chosen
// truck and enables both. The camera follows playerCar each frame, behind and above it, looking at it.
using UnityEngine;

public class RCCCarCamera : MonoBehaviour
{
	public Transform playerCar;

	public float distance = 6f;

	public float height = 2f;

	private void LateUpdate()
	{
		if (playerCar != null)
		{
			transform.position = playerCar.position - playerCar.forward * distance + Vector3.up * height;
			transform.LookAt(playerCar);
		}
	}
}

public class RCCCamManager : MonoBehaviour
{
}
