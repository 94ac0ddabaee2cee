/*
 * Turns this object every frame to face the object named ParkingSign, which is found once at
 * start.
 */
using UnityEngine;

public class IndicatorArrow : MonoBehaviour
{
	public GameObject Target;

	private void Start()
	{
		Target = GameObject.Find("ParkingSign");
	}

	private void Update()
	{
		base.transform.LookAt(Target.transform.position);
	}
}
