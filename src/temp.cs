using UnityEngine;

public class temp : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Escape is also what the Android back button sends. It loads the previous build index.
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            Gotoback();
        }
	}

    public void Gotoback()
    {
        Application.LoadLevel(Application.loadedLevel - 1);
    }
}
