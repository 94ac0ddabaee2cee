/*
 * Reports what the player vehicle hits to the canvas controller found by name. Tagged triggers end
 * the game or complete the level, with flags so each outcome fires once. Hits on traffic cost a
 * chance.
 */
using UnityEngine;

public class VehicleCollision : MonoBehaviour
{
	public GameObject MainCanvas;
	public bool IsGameOver;
	private bool IsGameComplete;

	// Use this for initialization
	void Start()
	{
		MainCanvas = GameObject.Find("RCCCanvas");
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "GameOver" && !IsGameOver)
		{
            MainCanvas.GetComponent<CanvasController>().OnGameOver();
			IsGameOver = true;
		}

		if (col.gameObject.tag == "Finish" && !IsGameComplete)
		{
            MainCanvas.GetComponent<CanvasController>().OnLevelComplete();
			IsGameComplete = true;
		}

        // Shares IsGameComplete with Finish, so only the first completion of either kind fires.
        if (col.gameObject.tag == "park" && !IsGameComplete)
        {
           
            MainCanvas.GetComponent<CanvasController>().OnLevelCompletePark();
            IsGameComplete = true;
        }

    }

	void OnCollisionEnter(Collision col)
	{

		// Clears the shared flag so one hit costs one chance; nothing here sets it back.
		if (col.gameObject.tag == "TrafficCar" && CollisionEnablingScript.CollisionEnabled)
		{
			CollisionEnablingScript.CollisionEnabled = false;
			GamePlayController.Chances--;
			Handheld.Vibrate();
        }

		if (col.gameObject.tag == "fail" && !IsGameOver)
		{
            MainCanvas.GetComponent<CanvasController>().OnGameOver();
			IsGameOver = true;
		}
	}
}
