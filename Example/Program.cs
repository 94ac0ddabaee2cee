/*
 * Main plays one fixed run: the splash, the sound button pressed twice, buying and choosing a
 * truck, a locked and then an open parking level, and two contacts reported to the chosen truck.
 * Each step casts the shared scene field to the script it expects, so the game must load the
 * scenes in this order, or the cast throws. Rebuild follows every press and every frame, because a
 * level can be loaded by a button at once or by an asynchronous load that completes inside a
 * frame. Results are read from PlayerPrefs and static fields.
 */
using System;
using UnityEngine;

/// <summary>
/// The start: plays the game's main path on the engine stand-in. It does the engine's part only
/// (builds each scene the game loads, runs frames, presses buttons, reports contacts) and prints
/// what the game did.
/// </summary>
internal static class Program
{
	/// <summary>
	/// Starts below every build index, so the first Rebuild, with loadedLevel at 0, builds scene 0.
	/// </summary>
	private static int built = -1;

	private static Component scene;

	private static void Main()
	{
		Rebuild();
		SplashScreen splash = (SplashScreen)scene;
		// The loop ends once the splash object is inactive or destroyed, or after 100 frames,
		// which is 10 seconds of game time at a time scale of 1.
		for (int i = 0; i < 100 && splash.gameObject.activeInHierarchy; i++)
		{
			Frame();
		}
		Console.WriteLine("Splash gone, time scale " + Time.timeScale);

		MainMenuCanvasScript menu = (MainMenuCanvasScript)scene;
		Press("Sound", menu.Sound);
		Console.WriteLine("Sound paused: " + AudioListener.pause);
		Press("Sound", menu.Sound);
		Console.WriteLine("Sound paused: " + AudioListener.pause);
		Press("Play", menu.GoToNextScene);

		VehicleSelection trucks = (VehicleSelection)scene;
		Press("Next truck", trucks.Next_Vehicle);
		Console.WriteLine("Price: " + trucks.Price.text + ", coins: " + trucks.Coins.text);
		Press("Buy", trucks.BuyThisItem);
		Press("Free coins", trucks.GetFreeCoins);
		Press("Buy", trucks.BuyThisItem);
		Press("Select", trucks.SelectFunc);
		// VehicleType indexes Players below, so it is zero-based and one is added for display.
		Console.WriteLine("Truck " + (PlayerPrefs.GetInt("VehicleType") + 1) + " bought and chosen, coins left: " + PlayerPrefs.GetInt("EarnedCoins"));
		Press("Next", trucks.GoToNextScene);

		LevelSelector1 levels = (LevelSelector1)scene;
		Press("Parking mode", levels.ParkMode);
		Press("Parking level 2", () => levels.Goto_Level_X(2));
		Console.WriteLine("Parking level 2 locked, still in scene " + Application.loadedLevel);
		Press("Parking level 1", () => levels.Goto_Level_X(1));

		GameModeSelection level = (GameModeSelection)scene;
		GameObject truck = level.Players[PlayerPrefs.GetInt("VehicleType")];
		for (int i = 0; i < 10; i++)
		{
			Frame();
		}
		Console.WriteLine(truck.name + " at " + truck.transform.position + ", camera at " + Camera.main.transform.position);
		// This is the count before the contacts, so the difference printed later is what the level
		// paid.
		int coins = PlayerPrefs.GetInt("EarnedCoins");
		Console.WriteLine("Contact: TrafficCar");
		truck.SendMessage("OnCollisionEnter", Scenes.Hit("TrafficCar"));
		Console.WriteLine("Chances left: " + GamePlayController.Chances);
		Console.WriteLine("Contact: park");
		truck.SendMessage("OnTriggerEnter", Scenes.Contact("park"));
		Frame();
		Console.WriteLine("Level complete panel shown: " + GameObject.Find("RCCCanvas").GetComponent<CanvasController>().LevelCompletePanel.activeSelf);
		Console.WriteLine("Coins earned: " + (PlayerPrefs.GetInt("EarnedCoins") - coins) + ", total " + PlayerPrefs.GetInt("EarnedCoins"));
		Console.WriteLine("Parking levels unlocked: " + PlayerPrefs.GetInt("UnlockedLevelpark"));
	}

	private static void Press(string button, Action press)
	{
		Console.WriteLine("> " + button);
		press();
		// A synchronous load has already dropped the old objects, so the new scene is built before
		// Frame runs its Awake and Start.
		Rebuild();
		Frame();
	}

	private static void Frame()
	{
		Engine.Frame(0.1f);
		// An asynchronous load completes inside Frame, so the check comes after it.
		Rebuild();
	}

	/// <summary>Builds the scene the game has loaded, as the engine would load its file.</summary>
	private static void Rebuild()
	{
		if (Application.loadedLevel != built)
		{
			built = Application.loadedLevel;
			Console.WriteLine("-- scene " + built + " loaded");
			scene = Scenes.Build(built);
		}
	}
}
