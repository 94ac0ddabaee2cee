using UnityEngine;

/// <summary>
/// Gameplay canvas on the object named "RCCCanvas": ends the level, opens the next one and shows
/// the end panels.
/// </summary>
public class CanvasController : MonoBehaviour
{
	public static bool GamePlayEnabled;

	public static bool isPaused;

	public static bool IsSuccess;

	public GameObject GameOverPanel;

	public GameObject LevelCompletePanel;

	private void Start()
	{
		// Statics outlive the scene, so each level starts in play, unpaused and not yet won.
		GamePlayEnabled = true;
		isPaused = false;
		IsSuccess = false;
	}

	public void OnGameOver()
	{
		GamePlayEnabled = false;
		isPaused = true;
		GameOverPanel.SetActive(value: true);
	}

	public void OnLevelComplete()
	{
		LevelComplete("UnlockedLevel", "level");
	}

	public void OnLevelCompletePark()
	{
		LevelComplete("UnlockedLevelpark", "parking");
	}

	/// <summary>
	/// Opens the level after the one stored under levelKey, unless a higher one is open already.
	/// </summary>
	private void LevelComplete(string unlockedKey, string levelKey)
	{
		IsSuccess = true;
		GamePlayEnabled = false;
		isPaused = true;
		LevelCompletePanel.SetActive(value: true);
		if (PlayerPrefs.GetInt(unlockedKey) < PlayerPrefs.GetInt(levelKey) + 1)
		{
			PlayerPrefs.SetInt(unlockedKey, PlayerPrefs.GetInt(levelKey) + 1);
		}
		PlayerPrefs.Save();
	}
}
