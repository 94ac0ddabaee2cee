using UnityEngine;

public class MiniMapCameraFollow : MonoBehaviour {
	
	public GameObject Target;
	public float Height;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Tracks the target's position at a fixed Height above it without following its rotation.
		transform.position = new Vector3(Target.transform.position.x, Target.transform.position.y + Height, Target.transform.position.z);

	}
}
