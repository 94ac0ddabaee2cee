/*
 * Keeps the level's shared progress in static fields: targets reached and required, remaining
 * chances, and success and failure flags. Start resets the reached count, chances and both flags,
 * and finds the player-tagged object.
 */
using UnityEngine;

public class GamePlayController : MonoBehaviour
{
	public static int RequiredTargets;

	public static int TargetsReached;

	public static GameObject[] Targets;

	public static bool isSuccess;

	public static bool isFailed;

	public GameObject RedialImage;

	public CanvasController MainCanvas;

	public GameObject MainPlayer;

	public GameObject parkingSign;

	public static bool IsRedialShow = false;

	/// <summary>
	/// Each hurdle hit counted by HurdlesCollisionScript lowers this by one.
	/// </summary>
	public static int Chances = 6;

	private void Start()
	{
		TargetsReached = 0;
		Chances = 6;
		isSuccess = false;
		isFailed = false;
		MainPlayer = GameObject.FindGameObjectWithTag("Player");
	}

	private void Update()
	{
	}
}
