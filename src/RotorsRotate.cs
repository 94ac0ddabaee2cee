/*
 * Spins this object about one chosen local axis by speed degrees every frame, so the turning rate
 * depends on frame rate.
 */
using UnityEngine;

public class RotorsRotate : MonoBehaviour
{
	public enum RotateAround
	{
		Around_X,
		Around_Y,
		Around_Z
	}

	public float speed;

	public RotateAround Around;

	private void Update()
	{
		switch (Around)
		{
		case RotateAround.Around_X:
			base.transform.Rotate(speed, 0f, 0f);
			break;
		case RotateAround.Around_Y:
			base.transform.Rotate(0f, speed, 0f);
			break;
		case RotateAround.Around_Z:
			base.transform.Rotate(0f, 0f, speed);
			break;
		}
	}
}
