using UnityEngine;

public class camerarotation : MonoBehaviour {
	public GameObject target;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		 // Orbits the target around the world up axis at 20 degrees per second.
		 transform.RotateAround(target.transform.position, Vector3.up, 20 * Time.deltaTime);
	}
}
