using UnityEngine;

/// <summary>
/// Ends the game when this falling object hits the ground.
/// </summary>
public class ObjectFallScript : MonoBehaviour
{
	public GameObject GUICanvas;
	private CanvasController GUIScript;

	// Use this for initialization
	void Start()
	{
		// Needs an object named "RCCCanvas" with a CanvasController in the scene.
		GUICanvas = GameObject.Find("RCCCanvas");
		GUIScript = GUICanvas.GetComponent<CanvasController>();
	}

	// Update is called once per frame
	void Update()
	{
	}

	void OnCollisionEnter(Collision col)
	{
		
		if (col.gameObject.tag == "Ground")
		{
			GUIScript.OnGameOver();
		}
	}
}
