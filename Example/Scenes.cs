using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's part of each scene: builds its objects from the game's scripts and wires their
/// fields as the scene file would. There are no scene files here, so this stands in for them.
/// </summary>
public static class Scenes
{
	/// <summary>Builds the scene of the given build index and returns its main script.</summary>
	public static Component Build(int index)
	{
		switch (index)
		{
		case 0:
			return Splash();
		case 1:
			return MainMenu();
		case 2:
			return TruckSelection();
		case 3:
			return LevelSelection();
		case 4:
		case 5:
			return Gameplay();
		default:
			return null;
		}
	}

	public static GameObject Object(string name, bool active = true, string tag = "Untagged")
	{
		GameObject created = new GameObject(name) { tag = tag };
		created.SetActive(active);
		return created;
	}

	public static T Add<T>(string name, bool active = true) where T : Component, new()
	{
		return Object(name, active).AddComponent<T>();
	}

	public static GameObject[] Objects(string name, int count, bool active = false, string tag = "Untagged")
	{
		return Enumerable.Range(1, count).Select(i => Object(name + i, active, tag)).ToArray();
	}

	/// <summary>Something the player drives into, for OnTriggerEnter.</summary>
	public static Collider Contact(string tag)
	{
		return Object(tag, tag: tag).AddComponent<Collider>();
	}

	/// <summary>Something the player crashes into, for OnCollisionEnter.</summary>
	public static Collision Hit(string tag)
	{
		return new Collision { gameObject = Object(tag, tag: tag) };
	}

	public static SplashScreen Splash()
	{
		SplashScreen splash = Add<SplashScreen>("Splash");
		splash.loadingSlider = Add<Slider>("LoadingSlider");
		return splash;
	}

	public static MainMenuCanvasScript MainMenu()
	{
		MainMenuCanvasScript menu = Add<MainMenuCanvasScript>("MainMenuCanvas");
		menu.MainMenuPanel = Object("MainMenuPanel", false);
		menu.LoadingPanel = Object("LoadingPanel", false);
		menu.Exit_box = Object("Exit_box", false);
		menu.soundOn = Object("soundOn");
		menu.soundOff = Object("soundOff");
		menu.click = new AudioClip();
		menu.source = menu.gameObject.AddComponent<AudioSource>();
		return menu;
	}

	public static VehicleSelection TruckSelection()
	{
		VehicleSelection selection = Add<VehicleSelection>("VehicleSelection");
		selection.Vehicles = Objects("Truck", 5);
		selection.StatsImg = Objects("Stats", 5);
		selection.ShopFeatures = Object("ShopFeatures");
		selection.LoadingPanel = Object("LoadingPanel", false);
		selection.selectBtn = Object("SelectButton");
		selection.Price = Add<Text>("Price");
		selection.Coins = Add<Text>("Coins");
		return selection;
	}

	/// <summary>
	/// Mode and level selection: LevelSelector1 for the parking panel, LevelSelector for the level
	/// panel, on one object sharing the mode panel and the two level panels.
	/// </summary>
	public static LevelSelector1 LevelSelection()
	{
		LevelSelector1 parking = Add<LevelSelector1>("LevelSelection");
		LevelSelector levels = parking.gameObject.AddComponent<LevelSelector>();
		parking.ModePael = levels.ModePael = Object("ModePanel");
		parking.Panels = levels.Panels = new[] { Object("ParkingPanel", false), Object("LevelPanel", false) };
		parking.LoadingSign = levels.LoadingSign = Object("LoadingSign");
		parking.Locks = Objects("ParkingLock", 10, true);
		parking.ButtonsAll = LockedButtons("ParkingButton", 10);
		levels.Locks = Objects("LevelLock", 20, true);
		levels.ButtonsAll = LockedButtons("LevelButton", 20);
		return parking;
	}

	private static Button[] LockedButtons(string name, int count)
	{
		return Objects(name, count, true).Select(o => o.AddComponent<Button>()).Select(b => { b.interactable = false; return b; }).ToArray();
	}

	/// <summary>
	/// A gameplay scene (4 regular, 5 parking): the five trucks, inactive until chosen, their start
	/// points, the level objects, the cameras, the "RCCCanvas" with its end panels, the timer and
	/// the level state.
	/// </summary>
	public static GameModeSelection Gameplay()
	{
		GameModeSelection mode = Add<GameModeSelection>("GameModeSelection");
		mode.Players = Objects("PlayerTruck", 5, tag: "Player");
		foreach (GameObject truck in mode.Players)
		{
			truck.AddComponent<Rigidbody>();
			truck.AddComponent<VehicleCollision>();
		}
		mode.levels_position = Objects("StartPoint", 4, true);
		for (int i = 0; i < mode.levels_position.Length; i++)
		{
			mode.levels_position[i].transform.position = new Vector3(100f * (i + 1), 0f, 0f);
			mode.levels_position[i].transform.rotation = Quaternion.Euler(0f, 90f * i, 0f);
		}
		mode.LevelObjects = Objects("LevelObjects", 10, true);
		mode.MainCamera = Object("MainCamera", tag: "MainCamera");
		mode.MainCamera.AddComponent<Camera>();
		mode.MainCamera.AddComponent<RCCCarCamera>().enabled = false;
		mode.MainCamera.AddComponent<RCCCamManager>().enabled = false;
		mode.SecondryCamera = Object("SecondryCamera");
		mode.Ressurection = Object("Ressurection");
		CanvasController canvas = Add<CanvasController>("RCCCanvas");
		canvas.GameOverPanel = Object("GameOverPanel", false);
		canvas.LevelCompletePanel = Object("LevelCompletePanel", false);
		canvas.LevelCompletePanel.AddComponent<StarsAndRewards>();
		TimeCalculation timer = Add<TimeCalculation>("Timer");
		timer.CurrentTime = Add<Text>("CurrentTime");
		timer.ThisLevelsTime = Add<Text>("ThisLevelsTime");
		timer.PreviousBestTime = Add<Text>("PreviousBestTime");
		Add<GamePlayController>("GamePlayController");
		Add<CollisionEnablingScript>("CollisionEnabling");
		return mode;
	}
}
