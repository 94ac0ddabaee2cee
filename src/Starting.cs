/*
 * Turns on every object in WorldObjects when the scene starts.
 */
using UnityEngine;

public class Starting : MonoBehaviour {
    public GameObject[] WorldObjects;
	// Use this for initialization
	void Start () {
        for (int i = 0; i < WorldObjects.Length; i++)
        {
            WorldObjects[i].SetActive(true);
        }
    }
	
}
