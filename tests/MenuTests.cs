/*
 * Walks the menus from splash to level choice. The main menu, truck shop and level selection are
 * built as whole scenes through Scene, while the plane selection and plane shop are wired by hand
 * through the Planes and PlaneShop helpers. Purchases and choices are checked through PlayerPrefs,
 * which the plane shop and plane selection share, so a plane bought in one is offered by the
 * other. Scene changes are read back from Application.loadedLevel or loadedLevelName.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 1 to 8: splash, main menu, truck and plane selection and shops, level select, steering.</summary>
public class MenuTests : GameTest
{
	/// <summary>
	/// Wires every reference PlaneSelection uses, with eight planes; MainMenuPanel starts inactive
	/// so that GoBack activating it can be seen.
	/// </summary>
	private static PlaneSelection Planes()
	{
		PlaneSelection planes = Scenes.Add<PlaneSelection>("PlaneSelection");
		planes.PlayerPlanes = Scenes.Objects("Plane", 8);
		planes.PlaneSelectionPanel = Scenes.Object("PlaneSelectionPanel");
		planes.ShoppingPanel = Scenes.Object("ShoppingPanel");
		planes.MainMenuPanel = Scenes.Object("MainMenuPanel", false);
		planes.ButtonPlaneChange = Scenes.Object("ButtonPlaneChange");
		planes.ShopButton = Scenes.Object("ShopButton");
		planes.ShopPlanes = Scenes.Object("ShopPlanes");
		planes.AvailablePlanes = Scenes.Object("AvailablePlanes");
		planes.PlaneNameLabel = Scenes.Add<Text>("PlaneName");
		return planes;
	}

	/// <summary>
	/// The shop gets its own PlaneName label, separate from any PlaneSelection label.
	/// </summary>
	private static ShoppingPanelScript PlaneShop()
	{
		ShoppingPanelScript shop = Scenes.Add<ShoppingPanelScript>("ShoppingPanel");
		shop.ShopButton = Scenes.Object("ShopButton");
		shop.EarnedCoins = Scenes.Add<Text>("EarnedCoins");
		shop.PriceTag = Scenes.Add<Text>("PriceTag");
		shop.PlaneNameLabel = Scenes.Add<Text>("PlaneName");
		return shop;
	}

	[Fact]
	public void SplashLoadsTheNextSceneAndRemovesItself()
	{
		SplashScreen splash = Scenes.Splash();
		// Time scale is zeroed after the splash exists; one frame leaves scene 0, three frames
		// load scene 1 with the slider full, time scale back to 1 and the Splash object gone.
		Time.timeScale = 0f;
		Frames();
		Assert.Equal(0, Application.loadedLevel);
		Frames(2);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(1f, splash.loadingSlider.value);
		Assert.Equal(1f, Time.timeScale);
		Assert.Null(GameObject.Find("Splash"));
	}

	[Fact]
	public void MainMenuTogglesSoundAndStartsTheGame()
	{
		// A stored 0 becomes 1 after the first frame. Each Sound call toggles AudioListener.pause
		// and the stored flag; while paused the test expects soundOn shown and soundOff hidden.
		PlayerPrefs.SetInt("sound", 0);
		MainMenuCanvasScript menu = Scene<MainMenuCanvasScript>(1);
		Frames();
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.True(menu.MainMenuPanel.activeSelf);
		Assert.Contains("Advertisement.Initialize", Log.ToString());
		menu.Sound();
		Assert.True(AudioListener.pause);
		Assert.True(menu.soundOn.activeSelf);
		Assert.False(menu.soundOff.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		menu.Sound();
		Assert.False(AudioListener.pause);
		Assert.True(menu.soundOff.activeSelf);
		menu.GoToNextScene();
		Assert.True(menu.source.isPlaying);
		Assert.True(menu.LoadingPanel.activeSelf);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void ExitBoxQuitsOrReturnsToTheMenu()
	{
		MainMenuCanvasScript menu = Scene<MainMenuCanvasScript>(1);
		Frames();
		menu.MainMenuPanel.SetActive(false);
		menu.Exit_box.SetActive(true);
		// ExitNo hides the box and brings back the menu panel; ExitYes clears StartAppID from 7 to
		// 0 and logs a quit call.
		menu.ExitNo();
		Assert.False(menu.Exit_box.activeSelf);
		Assert.True(menu.MainMenuPanel.activeSelf);
		PlayerPrefs.SetInt("StartAppID", 7);
		menu.Exit_box.SetActive(true);
		menu.ExitYes();
		Assert.Equal(0, PlayerPrefs.GetInt("StartAppID"));
		Assert.False(menu.Exit_box.activeSelf);
		Assert.Contains("Application.Quit()", Log.ToString());
	}

	[Fact]
	public void TruckShopBuysAndSelectsATruck()
	{
		// Truck 3 is already owned. Truck 2 costs 5000; two GetFreeCoins show 10000, so each adds
		// 5000, and buying leaves 5000 and stores Truck2Avialable. Selecting the third truck
		// stores VehicleType 2, its zero-based index.
		PlayerPrefs.SetInt("Truck3Avialable", 1);
		VehicleSelection shop = Scene<VehicleSelection>(2);
		Frames();
		Assert.True(shop.selectBtn.activeSelf);
		shop.Next_Vehicle();
		Frames();
		Assert.True(shop.Vehicles[1].activeSelf);
		Assert.False(shop.Vehicles[0].activeSelf);
		Assert.True(shop.StatsImg[1].activeSelf);
		Assert.True(shop.ShopFeatures.activeSelf);
		Assert.Equal("5000", shop.Price.text);
		shop.GetFreeCoins();
		shop.GetFreeCoins();
		Assert.Equal("10000", shop.Coins.text);
		shop.BuyThisItem();
		Frames();
		Assert.True(shop.selectBtn.activeSelf);
		Assert.Equal(5000, PlayerPrefs.GetInt("EarnedCoins"));
		Assert.Equal(1, PlayerPrefs.GetInt("Truck2Avialable"));
		shop.Next_Vehicle();
		Frames();
		Assert.True(shop.selectBtn.activeSelf);
		shop.SelectFunc();
		Assert.Equal(2, PlayerPrefs.GetInt("VehicleType"));
		shop.GoToNextScene();
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void TruckNeedsItsWholePriceAndResetAllTakesItBack()
	{
		VehicleSelection shop = Scene<VehicleSelection>(2);
		Frames();
		shop.Next_Vehicle();
		// 4999 is one short: the purchase is refused with a logged call. Exactly 5000 buys and
		// leaves 0.
		PlayerPrefs.SetInt("EarnedCoins", 4999);
		shop.BuyThisItem();
		Assert.Contains("CallAndroid(JinBiBuZu)", Log.ToString());
		Assert.Equal(0, PlayerPrefs.GetInt("Truck2Avialable"));
		PlayerPrefs.SetInt("EarnedCoins", 5000);
		shop.BuyThisItem();
		Assert.Equal(0, PlayerPrefs.GetInt("EarnedCoins"));
		Assert.Equal(1, PlayerPrefs.GetInt("Truck2Avialable"));
		// ResetAll clears ownership again, read back after GoToPrevScene has loaded scene 1.
		shop.ResetAll();
		Frames();
		Assert.True(shop.ShopFeatures.activeSelf);
		shop.GoToPrevScene();
		Assert.Equal(0, PlayerPrefs.GetInt("Truck2Avialable"));
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void AdvertLoadsLevelSelectionAfterTwoSeconds()
	{
		VehicleSelection shop = Scene<VehicleSelection>(2);
		Frames();
		// showadmob shows the loading panel; 1.9 s later the scene is still 2, by 2.1 s it is 3.
		shop.showadmob();
		Assert.True(shop.LoadingPanel.activeSelf);
		Frames(19);
		Assert.Equal(2, Application.loadedLevel);
		Frames(2);
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void CarPaintFollowsTheCarDesignKey()
	{
		// CarDesign 3 gives car_body 3; the key is read again each frame, and 9 falls back to
		// car_body 1.
		PlayerPrefs.SetInt("CarDesign", 3);
		Renderer body = Scenes.Add<Renderer>("Car");
		body.gameObject.AddComponent<ChangeVehicleMaterial>();
		Frames();
		Assert.Equal("car_body 3", body.material.name);
		PlayerPrefs.SetInt("CarDesign", 9);
		Frames();
		Assert.Equal("car_body 1", body.material.name);
	}

	[Fact]
	public void PlaneSelectionSkipsLockedPlanes()
	{
		// With plane 3 open and PlanesBought 1, the first frame stores Plane1Available true and
		// Plane2Available false. NextPlane skips locked plane 2 to plane 3 (PlayerPlanes[2]), then
		// wraps to 1, and PreviousPlane returns to 3.
		PlayerPrefs.SetString("Plane3Available", "true");
		PlayerPrefs.SetInt("PlanesBought", 1);
		PlaneSelection planes = Planes();
		Frames();
		Assert.Equal("true", PlayerPrefs.GetString("Plane1Available"));
		Assert.Equal("false", PlayerPrefs.GetString("Plane2Available"));
		Assert.Equal("C-130", planes.PlaneNameLabel.text);
		Assert.True(planes.ButtonPlaneChange.activeSelf);
		Assert.True(planes.ShopButton.activeSelf);
		planes.NextPlane();
		Frames();
		Assert.Equal(3, PlayerPrefs.GetInt("PlaneType"));
		Assert.Equal("Passenger\nPlane", planes.PlaneNameLabel.text);
		Assert.True(planes.PlayerPlanes[2].activeSelf);
		Assert.False(planes.PlayerPlanes[0].activeSelf);
		planes.NextPlane();
		Assert.Equal(1, PlayerPrefs.GetInt("PlaneType"));
		planes.PreviousPlane();
		Assert.Equal(3, PlayerPrefs.GetInt("PlaneType"));
		planes.GotoShop();
		Assert.True(planes.ShoppingPanel.activeSelf);
		Assert.False(planes.PlaneSelectionPanel.activeSelf);
		planes.GoBack();
		Assert.True(planes.MainMenuPanel.activeSelf);
		planes.GotoNextScene();
		Assert.Equal("LevelSelectionScene", Application.loadedLevelName);
	}

	[Fact]
	public void ShopButtonGoesOnceEveryPlaneIsBought()
	{
		// With PlanesBought 7 the shop button is hidden on the first frame, while with 1 it stays
		// visible.
		PlayerPrefs.SetInt("PlanesBought", 7);
		PlaneSelection planes = Planes();
		Frames();
		Assert.False(planes.ShopButton.activeSelf);
	}

	[Fact]
	public void PlaneShopSellsAPlaneThatPlaneSelectionThenOffers()
	{
		PlayerPrefs.SetInt("EarnedItems", 1000);
		ShoppingPanelScript shop = PlaneShop();
		Frames();
		Assert.Equal(" : 1000", shop.EarnedCoins.text);
		Assert.Equal("C-130", shop.PlaneNameLabel.text);
		Assert.Equal("0", shop.PriceTag.text);
		// Five steps from C-130 reach Corsair at 350; buying leaves 650 and counts one plane
		// bought. A fresh selection then steps from plane 1 to plane 6, the one just bought.
		for (int i = 0; i < 5; i++)
		{
			shop.NextPlane();
		}
		Assert.Equal("Corsair", shop.PlaneNameLabel.text);
		Assert.Equal("350", shop.PriceTag.text);
		shop.BuythisPlane();
		Assert.Equal(650, PlayerPrefs.GetInt("EarnedItems"));
		Assert.Equal(1, PlayerPrefs.GetInt("PlanesBought"));
		Assert.Equal(" : 650", shop.EarnedCoins.text);
		PlaneSelection planes = Planes();
		Frames();
		planes.NextPlane();
		Assert.Equal(6, PlayerPrefs.GetInt("PlaneType"));
	}

	[Fact]
	public void PlaneNeedsMoreThanItsPrice()
	{
		PlayerPrefs.SetInt("EarnedItems", 100);
		ShoppingPanelScript shop = PlaneShop();
		Frames();
		// Plane 2 is refused at exactly 100 items and bought at 101, leaving 1, so the price is
		// 100 and the balance must exceed it.
		shop.NextPlane();
		shop.BuythisPlane();
		Assert.Equal("", PlayerPrefs.GetString("Plane2Available"));
		Assert.Equal(100, PlayerPrefs.GetInt("EarnedItems"));
		PlayerPrefs.SetInt("EarnedItems", 101);
		shop.BuythisPlane();
		Assert.Equal("true", PlayerPrefs.GetString("Plane2Available"));
		Assert.Equal(1, PlayerPrefs.GetInt("EarnedItems"));
	}

	[Fact]
	public void CarouselsWrapBothWays()
	{
		VehicleSelection trucks = Scene<VehicleSelection>(2);
		ShoppingPanelScript planes = PlaneShop();
		LevelSelector levels = Scenes.LevelSelection().GetComponent<LevelSelector>();
		Frames();
		// Previous from the first truck wraps to Vehicles[4] and Next returns to 0; the plane list
		// wraps from C-130 to Hercules and back; the two level panels swap both ways.
		trucks.Prev_Vehicle();
		Assert.True(trucks.Vehicles[4].activeSelf);
		trucks.Next_Vehicle();
		Assert.True(trucks.Vehicles[0].activeSelf);
		Assert.False(trucks.Vehicles[4].activeSelf);
		planes.PreviousPlane();
		Assert.Equal("Hercules", planes.PlaneNameLabel.text);
		planes.NextPlane();
		Assert.Equal("C-130", planes.PlaneNameLabel.text);
		levels.PrevPanel();
		Assert.True(levels.Panels[1].activeSelf);
		Assert.False(levels.Panels[0].activeSelf);
		levels.NextPanel();
		Assert.True(levels.Panels[0].activeSelf);
		Assert.False(levels.Panels[1].activeSelf);
	}

	[Fact]
	public void LevelSelectionOpensUnlockedLevelsAndStartsOne()
	{
		// UnlockedLevel 3 opens regular buttons 0 to 2 and locks 3, while parking opens only its
		// first button.
		PlayerPrefs.SetInt("UnlockedLevel", 3);
		LevelSelector1 parking = Scene<LevelSelector1>(3);
		LevelSelector levels = parking.GetComponent<LevelSelector>();
		Frames();
		Assert.True(parking.ButtonsAll[0].interactable);
		Assert.False(parking.ButtonsAll[1].interactable);
		Assert.False(parking.Locks[0].activeSelf);
		Assert.True(levels.ButtonsAll[2].interactable);
		Assert.False(levels.ButtonsAll[3].interactable);
		Assert.True(levels.Locks[3].activeSelf);
		// LevekMode shows Panels[1] and stores levelScene 0; ParkMode shows Panels[0], hides the
		// mode panel, stores 1 and logs a call.
		parking.LevekMode();
		Assert.True(parking.Panels[1].activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("levelScene"));
		parking.ParkMode();
		Assert.True(parking.Panels[0].activeSelf);
		Assert.False(parking.Panels[1].activeSelf);
		Assert.False(parking.ModePael.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("levelScene"));
		Assert.Contains("CallAndroid(chaping)", Log.ToString());
		// Choosing parking level 1 stores it under parking and loads scene 5.
		parking.Goto_Level_X(1);
		Assert.Equal(1, PlayerPrefs.GetInt("parking"));
		Assert.Equal(5, Application.loadedLevel);
	}

	[Fact]
	public void LockedLevelIsRefusedAndAnUnlockedOneTaken()
	{
		PlayerPrefs.SetInt("UnlockedLevel", 3);
		LevelSelector levels = Scene<LevelSelector1>(3).GetComponent<LevelSelector>();
		Frames();
		// Level 4 is above the unlocked 3, so nothing is stored and scene 3 stays; level 3 is
		// stored and loads scene 4.
		levels.Goto_Level_X(4);
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(0, PlayerPrefs.GetInt("level"));
		levels.Goto_Level_X(3);
		Assert.Equal(3, PlayerPrefs.GetInt("level"));
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void BackClosesALevelPanelBeforeLeaving()
	{
		LevelSelector1 parking = Scene<LevelSelector1>(3);
		LevelSelector levels = parking.GetComponent<LevelSelector>();
		Frames();
		parking.ParkMode();
		// The first back closes the open panel and shows the mode panel on scene 3; the second
		// loads scene 2.
		levels.GoToPrevScene();
		Assert.False(levels.Panels[0].activeSelf);
		Assert.True(levels.ModePael.activeSelf);
		Assert.Equal(3, Application.loadedLevel);
		levels.GoToPrevScene();
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void SteeringChoiceKeepsOneIndicatorOn()
	{
		SteeringControlSelection steering = Scenes.Add<SteeringControlSelection>("Steering");
		steering.ButtonOn = Scenes.Object("ButtonOn", false);
		steering.TiltOn = Scenes.Object("TiltOn");
		steering.SteerOn = Scenes.Object("SteerOn");
		steering.SettingsPanel = Scenes.Object("SettingsPanel");
		ChangeSteerType type = Scenes.Add<ChangeSteerType>("SteerType");
		// With no stored choice the first frame stores Buttons and turns on ButtonOn, which starts
		// inactive.
		Frames();
		Assert.Equal("Buttons", PlayerPrefs.GetString("SteerControl"));
		Assert.True(steering.ButtonOn.activeSelf);
		Assert.False(steering.TiltOn.activeSelf);
		// Each selection stores its name and turns its own indicator on and the previous one off.
		steering.SelectTilt();
		Assert.Equal("Tilt", PlayerPrefs.GetString("SteerControl"));
		Assert.True(steering.TiltOn.activeSelf);
		Assert.False(steering.ButtonOn.activeSelf);
		steering.SelectSteering();
		Assert.Equal("Steering", PlayerPrefs.GetString("SteerControl"));
		Assert.True(steering.SteerOn.activeSelf);
		Assert.False(steering.TiltOn.activeSelf);
		// A second instance on the same indicators keeps the stored Steering choice on its first
		// frame.
		SteeringControlSelection reopened = Scenes.Add<SteeringControlSelection>("Reopened");
		reopened.ButtonOn = steering.ButtonOn;
		reopened.TiltOn = steering.TiltOn;
		reopened.SteerOn = steering.SteerOn;
		Frames();
		Assert.Equal("Steering", PlayerPrefs.GetString("SteerControl"));
		Assert.True(steering.SteerOn.activeSelf);
		Assert.False(steering.ButtonOn.activeSelf);
		steering.back();
		Assert.False(steering.SettingsPanel.activeSelf);
		// The static control type starts at Buttons and each ChangeControls call cycles it through
		// Steering, Tilt and back to Buttons.
		Assert.Equal("Buttons", ChangeSteerType.ControlType);
		type.ChangeControls();
		Assert.Equal("Steering", ChangeSteerType.ControlType);
		type.ChangeControls();
		Assert.Equal("Tilt", ChangeSteerType.ControlType);
		type.ChangeControls();
		Assert.Equal("Buttons", ChangeSteerType.ControlType);
	}
}
