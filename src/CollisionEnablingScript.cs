/*
 * Holds a shared flag that hurdle hits clear; Update sets it back to true after three seconds, so
 * hits within that window are ignored.
 */
using UnityEngine;

public class CollisionEnablingScript : MonoBehaviour
{
	public static bool CollisionEnabled;

	private float time;

	private void Start()
	{
		CollisionEnabled = true;
	}

	private void Update()
	{
		if (!CollisionEnabled)
		{
			if (time < 3f)
			{
				time += Time.deltaTime;
				return;
			}
			CollisionEnabled = true;
			time = 0f;
		}
	}
}
