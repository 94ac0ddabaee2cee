/*
 * Shows a traffic vehicle and its path when the player comes within TriggerDistance, and hides
 * them again past TriggerDistance plus 20. The check runs every physics step.
 */
using UnityEngine;

public class TraficTrigger : MonoBehaviour
{
	public GameObject PlayerBus;

	public int TriggerDistance;

	public GameObject TriggerVehicle;

	public GameObject PathOfVehicle;

	private void Start()
	{
		PlayerBus = GameObject.FindGameObjectWithTag("Player");
		TriggerVehicle.SetActive(value: false);
		PathOfVehicle.SetActive(value: false);
	}

	private void FixedUpdate()
	{
		// The 20-unit gap keeps them from switching back and forth at one edge. With
		// TriggerDistance 30, they appear at 30 or closer and disappear beyond 50.
		if (Vector3.Distance(PlayerBus.transform.position, base.transform.position) <= (float)TriggerDistance && !TriggerVehicle.activeSelf)
		{
			PathOfVehicle.SetActive(value: true);
			TriggerVehicle.SetActive(value: true);
		}
		else if (Vector3.Distance(PlayerBus.transform.position, base.transform.position) > (float)(TriggerDistance + 20) && TriggerVehicle.activeSelf)
		{
			TriggerVehicle.SetActive(value: false);
			PathOfVehicle.SetActive(value: false);
		}
	}
}
