/*
 * Drives the gameplay scenes and their props through the shared test base. A test either builds a
 * whole gameplay scene with Play, which seeds the PlayerPrefs keys the scene reads and runs one
 * frame, or adds single components to the empty scene and steps frames so their per-frame logic
 * runs. Assertions read back PlayerPrefs, static flags and counters on the game scripts,
 * GameObject activity and the captured log. Statics and prefs carry over within a test, so a later
 * Play or scene load sees what earlier steps wrote; the reset and unlock checks rely on this.
 */
using UnityEngine;
using UnityStandardAssets.Vehicles.Ball;
using Xunit;

/// <summary>Jobs 9 to 20: the gameplay scene, its props, cameras, HUD and controls.</summary>
public class GameplayTests : GameTest
{
	/// <summary>
	/// Looked up by name on every read, so it resolves against whichever scene is loaded at that
	/// moment.
	/// </summary>
	private static CanvasController Canvas => GameObject.Find("RCCCanvas").GetComponent<CanvasController>();

	/// <summary>Builds gameplay scene 4 (regular) or 5 (parking), runs its first frame, returns the truck.</summary>
	private static GameObject Play(int index, int level)
	{
		// levelScene is the index minus 4, so scene 4 stores 0 and scene 5 stores 1, matching what
		// the level selector's mode buttons write. The level number goes under level for scene 4
		// and under parking for any other index.
		PlayerPrefs.SetInt("levelScene", index - 4);
		PlayerPrefs.SetInt(index == 4 ? "level" : "parking", level);
		GameModeSelection mode = Scene<GameModeSelection>(index);
		// The single frame lets the freshly built scene place and activate the truck before the
		// caller inspects it.
		Frames();
		// The truck is the Players entry at the VehicleType pref, which reads 0 unless the test
		// set it, because the base constructor deletes all prefs.
		return mode.Players[PlayerPrefs.GetInt("VehicleType")];
	}

	/// <summary>
	/// A bare tagged Player with a Rigidbody, for prop tests that need a player body to move,
	/// freeze or measure distance to.
	/// </summary>
	private static GameObject Player(Vector3 position)
	{
		GameObject player = Scenes.Object("Player", tag: "Player");
		player.transform.position = position;
		player.AddComponent<Rigidbody>();
		return player;
	}

	[Fact]
	public void GameplayActivatesTheChosenTruckAtItsStartPoint()
	{
		// VehicleType 2 on parking level 3 should activate Players[2] and LevelObjects[2], place
		// the truck at levels_position[1] and aim the car camera at it while the secondary camera
		// stays off.
		PlayerPrefs.SetInt("VehicleType", 2);
		GameObject truck = Play(5, 3);
		GameModeSelection mode = GameObject.Find("GameModeSelection").GetComponent<GameModeSelection>();
		Assert.True(truck.activeSelf);
		Assert.False(mode.Players[0].activeSelf);
		Assert.Equal(mode.levels_position[1].transform.position, truck.transform.position);
		Assert.True(mode.LevelObjects[2].activeSelf);
		Assert.False(mode.LevelObjects[0].activeSelf);
		Assert.Same(truck.transform, mode.MainCamera.GetComponent<RCCCarCamera>().playerCar);
		Assert.True(mode.MainCamera.GetComponent<RCCCarCamera>().enabled);
		Assert.True(mode.MainCamera.GetComponent<RCCCamManager>().enabled);
		Assert.False(mode.SecondryCamera.activeSelf);
		// Moving the truck away first shows that Ressurect_Player puts it back at (200, 1, 0) and
		// leaves its body non-kinematic.
		truck.transform.position = new Vector3(5f, 5f, 5f);
		mode.Ressurect_Player();
		Assert.Equal(new Vector3(200f, 1f, 0f), truck.transform.position);
		Assert.False(truck.GetComponent<Rigidbody>().isKinematic);
		// At the default 0.1 s step, 19 frames are 1.9 s and no Ressurection clone exists yet; two
		// more frames pass 2 s and it appears at the respawn point.
		Frames(19);
		Assert.Null(GameObject.Find("Ressurection(Clone)"));
		Frames(2);
		Assert.Equal(new Vector3(200f, 1f, 0f), GameObject.Find("Ressurection(Clone)").transform.position);
		// ChangeCameraMode toggles: the first call switches to the secondary camera, the second
		// restores the main one.
		mode.ChangeCameraMode();
		Assert.False(mode.MainCamera.GetComponent<Camera>().enabled);
		Assert.True(mode.SecondryCamera.activeSelf);
		mode.ChangeCameraMode();
		Assert.True(mode.MainCamera.GetComponent<Camera>().enabled);
		Assert.False(mode.SecondryCamera.activeSelf);
	}

	/// <summary>
	/// Each row is scene index, level and the zero-based StartPoint the truck should stand on. A
	/// value of -1 means the truck stays at the origin, which the table expects for parking level
	/// 11 and for regular scene 4. Levels 5 and 10 share StartPoint2.
	/// </summary>
	[Theory]
	[InlineData(5, 2, 0)]
	[InlineData(5, 5, 1)]
	[InlineData(5, 6, 2)]
	[InlineData(5, 8, 3)]
	[InlineData(5, 10, 1)]
	[InlineData(5, 11, -1)]
	[InlineData(4, 3, -1)]
	public void ParkingLevelsStartAtTheirStartPoint(int index, int level, int startPoint)
	{
		GameObject truck = Play(index, level);
		// startPoint is zero-based while the object names count from one, so row (5, 8, 3) looks
		// up StartPoint4.
		Vector3 expected = startPoint < 0 ? Vector3.zero : GameObject.Find("StartPoint" + (startPoint + 1)).transform.position;
		Assert.Equal(expected, truck.transform.position);
	}

	[Fact]
	public void FinishingALevelOpensTheNextAndPaysForChancesLeft()
	{
		// Finishing level 1 with UnlockedLevel 1 should raise it to 2; the park trigger on the
		// regular scene must leave UnlockedLevelpark at its unset 0.
		PlayerPrefs.SetInt("UnlockedLevel", 1);
		GameObject truck = Play(4, 1);
		truck.SendMessage("OnTriggerEnter", Scenes.Contact("Finish"));
		truck.SendMessage("OnTriggerEnter", Scenes.Contact("park"));
		Assert.True(Canvas.LevelCompletePanel.activeSelf);
		Assert.True(CanvasController.IsSuccess);
		Assert.False(CanvasController.GamePlayEnabled);
		Assert.Equal(2, PlayerPrefs.GetInt("UnlockedLevel"));
		Assert.Equal(0, PlayerPrefs.GetInt("UnlockedLevelpark"));
		// The coins are paid one frame after the trigger, 60 here with no hits taken.
		Frames();
		Assert.Equal(60, PlayerPrefs.GetInt("EarnedCoins"));
		// Scene 3 rebuilt after the win reads the new UnlockedLevel: the second regular button
		// opens and the third stays locked.
		LevelSelector levels = Scene<LevelSelector1>(3).GetComponent<LevelSelector>();
		Frames();
		Assert.True(levels.ButtonsAll[1].interactable);
		Assert.False(levels.ButtonsAll[2].interactable);
	}

	[Fact]
	public void ParkingOpensTheNextParkingLevelOnlyWhenItIsHigher()
	{
		// Finishing parking level 1 raises UnlockedLevelpark to 2, which scene 3 then shows as an
		// interactable second parking button.
		GameObject truck = Play(5, 1);
		truck.SendMessage("OnTriggerEnter", Scenes.Contact("park"));
		Assert.Equal(2, PlayerPrefs.GetInt("UnlockedLevelpark"));
		LevelSelector1 parking = Scene<LevelSelector1>(3);
		Frames();
		Assert.True(parking.ButtonsAll[1].interactable);
		// With 5 already unlocked, finishing level 2 must not lower the stored value.
		PlayerPrefs.SetInt("UnlockedLevelpark", 5);
		Play(5, 2).SendMessage("OnTriggerEnter", Scenes.Contact("park"));
		Assert.Equal(5, PlayerPrefs.GetInt("UnlockedLevelpark"));
	}

	[Fact]
	public void GameOverShowsOnceAndStopsTheClock()
	{
		GameObject truck = Play(4, 1);
		truck.SendMessage("OnTriggerEnter", Scenes.Contact("GameOver"));
		Assert.True(Canvas.GameOverPanel.activeSelf);
		Assert.False(CanvasController.GamePlayEnabled);
		// The panel is hidden by hand, so a second failure hit that leaves it hidden shows the
		// game-over handling runs once.
		Canvas.GameOverPanel.SetActive(false);
		truck.SendMessage("OnCollisionEnter", Scenes.Hit("fail"));
		Assert.False(Canvas.GameOverPanel.activeSelf);
		// With gameplay disabled, a 60 s frame leaves the clock at 0:00.
		Frames(1, 60f);
		Assert.Equal("0:00", GameObject.Find("CurrentTime").GetComponent<UnityEngine.UI.Text>().text);
		// A falling object landing on Ground still shows the panel after the game-over state is
		// set.
		ObjectFallScript rock = Scenes.Add<ObjectFallScript>("FallingObject");
		Frames();
		rock.gameObject.SendMessage("OnCollisionEnter", Scenes.Hit("Ground"));
		Assert.True(Canvas.GameOverPanel.activeSelf);
	}

	[Fact]
	public void HitsCostOneChanceEveryThreeSeconds()
	{
		GameObject truck = Play(4, 1);
		// Chances start at 6; a hurdle hit costs one and logs a vibrate call.
		Assert.Equal(6, GamePlayController.Chances);
		HurdlesCollisionScript hurdle = Scenes.Add<HurdlesCollisionScript>("Hurdle");
		hurdle.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = truck });
		Assert.Equal(5, GamePlayController.Chances);
		Assert.Contains("Handheld.Vibrate()", Log.ToString());
		// 25 frames are 2.5 s after the first hit, so the traffic hit is ignored; after 7 more
		// (3.2 s) the next hit costs one.
		Frames(25);
		truck.SendMessage("OnCollisionEnter", Scenes.Hit("TrafficCar"));
		Assert.Equal(5, GamePlayController.Chances);
		Frames(7);
		truck.SendMessage("OnCollisionEnter", Scenes.Hit("TrafficCar"));
		Assert.Equal(4, GamePlayController.Chances);
		// Playing again resets chances to 6.
		Play(4, 1);
		Assert.Equal(6, GamePlayController.Chances);
	}

	[Theory]
	[InlineData(0, 65, 0)]
	[InlineData(50, 50, 0)]
	[InlineData(70, 65, 20)]
	public void BestTimeIsReplacedOnlyByAFasterOne(int best, int stored, int gift)
	{
		// A stored best of 0 counts as no record and becomes 65 with no gift; 50 is faster and
		// stays; 70 is slower and is replaced by 65, adding a 20-coin gift to the base 60.
		PlayerPrefs.SetInt("BestTimeL2", best);
		GameObject truck = Play(4, 2);
		// Together with Play's first frame the clock shows 1:05, which is stored as 65 seconds.
		Frames(1, 64.95f);
		Assert.Equal("1:05", GameObject.Find("CurrentTime").GetComponent<UnityEngine.UI.Text>().text);
		truck.SendMessage("OnTriggerEnter", Scenes.Contact("Finish"));
		Frames();
		Assert.Equal(stored, PlayerPrefs.GetInt("BestTimeL2"));
		Assert.Equal(60 + gift, PlayerPrefs.GetInt("EarnedCoins"));
		Assert.Equal("1:05", GameObject.Find("ThisLevelsTime").GetComponent<UnityEngine.UI.Text>().text);
		// The previous-best text shows the new time when no record existed, otherwise the old best
		// as minutes and two-digit seconds: 70 shows 1:10, 50 shows 0:50.
		Assert.Equal("Best Time: " + (best == 0 ? "1:05" : best / 60 + ":" + (best % 60).ToString("00")), GameObject.Find("PreviousBestTime").GetComponent<UnityEngine.UI.Text>().text);
	}

	[Fact]
	public void RingsCountOnlyInOrder()
	{
		Scenes.Add<GamePlayController>("GamePlayController");
		AudioSource ding = Scenes.Add<AudioSource>("Ding");
		ding.gameObject.AddComponent<PlayDingSound>();
		// Rings get SerialNumber 1 to 10. After one frame ring 1 wears NextRing and the rest
		// RingNormal, and rings up to the eighth are visible while the ninth is hidden.
		RingScript[] rings = new RingScript[10];
		for (int i = 0; i < rings.Length; i++)
		{
			rings[i] = Scenes.Add<Renderer>("Ring").gameObject.AddComponent<RingScript>();
			rings[i].SerialNumber = i + 1;
		}
		Frames();
		Assert.Equal("NextRing", rings[0].GetComponent<Renderer>().material.name);
		Assert.Equal("RingNormal", rings[1].GetComponent<Renderer>().material.name);
		Assert.True(rings[7].GetComponent<Renderer>().enabled);
		Assert.False(rings[8].GetComponent<Renderer>().enabled);
		Collider player = Scenes.Contact("PlayerCollider");
		// Entering ring 2 out of order counts nothing; ring 1 entered twice counts once and adds
		// one EarnedItems, after which it is inactive.
		rings[1].gameObject.SendMessage("OnTriggerEnter", player);
		Assert.Equal(0, GamePlayController.TargetsReached);
		rings[0].gameObject.SendMessage("OnTriggerEnter", player);
		rings[0].gameObject.SendMessage("OnTriggerEnter", player);
		Assert.Equal(1, GamePlayController.TargetsReached);
		Assert.Equal(1, PlayerPrefs.GetInt("EarnedItems"));
		Assert.False(rings[0].gameObject.activeSelf);
		// The next frame plays the ding and clears the PlayDingSound flag, marks ring 2 as next
		// and shows ring 9.
		Frames();
		Assert.True(ding.isPlaying);
		Assert.False(PlayDingSound.PlayingDing);
		Assert.Equal("NextRing", rings[1].GetComponent<Renderer>().material.name);
		Assert.True(rings[8].GetComponent<Renderer>().enabled);
	}

	[Fact]
	public void CheckpointBecomesTheRespawnPointFacingTheLevelsLookAt()
	{
		// The SaveMe button stays hidden until a checkpoint is passed. At level 3 the checkpoint
		// sets LookAt to LookAt1; at level 4 it also sets ResetPoint and uses LookAt2. The first
		// message adds the Collider that the second reuses.
		GameObject player = Player(new Vector3(0f, 0f, 99f));
		ResetPlayer reset = Scenes.Add<ResetPlayer>("MainCanvas");
		reset.Player = player;
		reset.SaveMeBtn = Scenes.Object("SaveMe");
		CheckPoint checkpoint = Scenes.Add<CheckPoint>("CheckPoint");
		checkpoint.transform.position = new Vector3(10f, 0f, 0f);
		checkpoint.MainCanvas = reset.gameObject;
		checkpoint.LookAt1 = Scenes.Object("LookAt1").transform;
		checkpoint.LookAt2 = Scenes.Object("LookAt2").transform;
		checkpoint.LookAt2.position = new Vector3(20f, 0f, 0f);
		Frames();
		Assert.False(reset.SaveMeBtn.activeSelf);
		PlayerPrefs.SetInt("level", 3);
		checkpoint.gameObject.SendMessage("OnTriggerEnter", player.AddComponent<Collider>());
		Assert.Same(checkpoint.LookAt1, reset.LookAt);
		PlayerPrefs.SetInt("level", 4);
		checkpoint.gameObject.SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
		Assert.Same(checkpoint.transform, reset.ResetPoint);
		Assert.Same(checkpoint.LookAt2, reset.LookAt);
		Frames();
		Assert.True(reset.SaveMeBtn.activeSelf);
		// ResetPlayerNow moves the player to the checkpoint at (10, 0, 0), facing +x toward
		// LookAt2 at (20, 0, 0).
		reset.ResetPlayerNow();
		Assert.Equal(new Vector3(10f, 0f, 0f), player.transform.position);
		Assert.Equal(1f, player.transform.forward.x, 3);
	}

	[Fact]
	public void GateOpensAndClosesForThePlayer()
	{
		BarrierScript gate = Scenes.Add<BarrierScript>("Gate");
		Animator animator = gate.gameObject.AddComponent<Animator>();
		AudioSource sound = gate.gameObject.AddComponent<AudioSource>();
		// Entering as Player opens the gate and plays its sound; leaving as PlayerCollider closes
		// it, so both names count.
		gate.gameObject.SendMessage("OnTriggerEnter", Scenes.Contact("Player"));
		Assert.True(animator.GetBool("OpenGate"));
		Assert.True(sound.isPlaying);
		gate.gameObject.SendMessage("OnTriggerExit", Scenes.Contact("PlayerCollider"));
		Assert.False(animator.GetBool("OpenGate"));
	}

	[Fact]
	public void CarAlarmRunsForSixSecondsAfterAHit()
	{
		AudioSource alarm = Scenes.Add<AudioSource>("ParkedCar");
		alarm.enabled = false;
		alarm.gameObject.AddComponent<CarAlarmEnable>();
		// The hit comes after one frame; 55 more frames (5.5 s) still find the alarm on, and by
		// 6.5 s it is off.
		Frames();
		alarm.gameObject.SendMessage("OnCollisionEnter", Scenes.Hit("PlayerCollider"));
		Frames(55);
		Assert.True(alarm.enabled);
		Frames(10);
		Assert.False(alarm.enabled);
	}

	[Fact]
	public void RockDropsWhenThePlayerComesNear()
	{
		// With Distance 10 the rock holds while the player is 20 units away; at 5 units gravity,
		// collider and audio switch on.
		GameObject player = Player(new Vector3(0f, 0f, 20f));
		RockFallingScript rock = Scenes.Add<RockFallingScript>("Rock");
		rock.Distance = 10;
		rock.gameObject.AddComponent<Rigidbody>();
		rock.gameObject.AddComponent<Collider>().enabled = false;
		rock.gameObject.AddComponent<AudioSource>().enabled = false;
		Frames();
		Assert.False(rock.GetComponent<Rigidbody>().useGravity);
		player.transform.position = new Vector3(0f, 0f, 5f);
		Frames();
		Assert.True(rock.GetComponent<Rigidbody>().useGravity);
		Assert.True(rock.GetComponent<Collider>().enabled);
		Assert.True(rock.GetComponent<AudioSource>().enabled);
	}

	[Fact]
	public void PlatformCarriesThePlayerUntilLetGo()
	{
		Scenes.Add<CanvasController>("RCCCanvas");
		GameObject player = Player(new Vector3(0.5f, 0f, -0.5f));
		RotatingPlatform platform = Scenes.Add<RotatingPlatform>("Platform");
		platform.gameObject.AddComponent<Animator>();
		platform.gameObject.AddComponent<AudioSource>();
		platform.gameObject.AddComponent<Collider>();
		// After one frame the player is parented to the platform, made kinematic, the static flag
		// is set and Rotate is true; PlayerMakeActive undoes all of these and keeps the platform
		// collider on.
		Frames();
		Assert.Same(platform.transform, player.transform.parent);
		Assert.True(player.GetComponent<Rigidbody>().isKinematic);
		Assert.True(RotatingPlatform.IsRotatingPlatform);
		Assert.True(platform.GetComponent<Animator>().GetBool("Rotate"));
		platform.PlayerMakeActive();
		Assert.Null(player.transform.parent);
		Assert.False(player.GetComponent<Rigidbody>().isKinematic);
		Assert.True(platform.GetComponent<Collider>().enabled);
		Assert.False(RotatingPlatform.IsRotatingPlatform);
	}

	[Fact]
	public void TrafficRunsOnlyNearThePlayer()
	{
		// With TriggerDistance 10, 50 units keeps traffic off and 10 turns vehicle and path on; 30
		// still keeps them on, 31 turns both off. The gate picks up the tagged player as
		// PlayerVehicle.
		GameObject player = Player(new Vector3(0f, 0f, 50f));
		TraficTrigger trigger = Scenes.Add<TraficTrigger>("TrafficTrigger");
		trigger.TriggerDistance = 10;
		trigger.TriggerVehicle = Scenes.Object("TrafficVehicle");
		trigger.PathOfVehicle = Scenes.Object("Path");
		OpenGateScript gate = Scenes.Add<OpenGateScript>("Gate");
		Frames();
		Assert.Same(player, gate.PlayerVehicle);
		Assert.False(trigger.TriggerVehicle.activeSelf);
		player.transform.position = new Vector3(0f, 0f, 10f);
		Frames();
		Assert.True(trigger.TriggerVehicle.activeSelf);
		Assert.True(trigger.PathOfVehicle.activeSelf);
		player.transform.position = new Vector3(0f, 0f, 30f);
		Frames();
		Assert.True(trigger.TriggerVehicle.activeSelf);
		player.transform.position = new Vector3(0f, 0f, 31f);
		Frames();
		Assert.False(trigger.TriggerVehicle.activeSelf);
		Assert.False(trigger.PathOfVehicle.activeSelf);
	}

	[Fact]
	public void CamerasArrowAndRotorsMoveEachFrame()
	{
		GameObject target = Scenes.Object("Target");
		target.transform.position = new Vector3(1f, 2f, 3f);
		MiniMapCameraFollow minimap = Scenes.Add<MiniMapCameraFollow>("MiniMap");
		minimap.Target = target;
		minimap.Height = 50f;
		camerarotation orbit = Scenes.Add<camerarotation>("Orbit");
		orbit.target = target;
		orbit.transform.position = new Vector3(11f, 2f, 3f);
		Scenes.Object("ParkingSign").transform.position = new Vector3(0f, 0f, -10f);
		IndicatorArrow arrow = Scenes.Add<IndicatorArrow>("Arrow");
		RotorsRotate rotor = Scenes.Add<RotorsRotate>("Rotor");
		rotor.Around = RotorsRotate.RotateAround.Around_X;
		rotor.speed = 1f;
		SelectionRotateScript stand = Scenes.Add<SelectionRotateScript>("Stand");
		// 90 frames of 1/90 s make one second. The minimap holds 50 above the target, the orbit
		// camera 10 units out has turned pi/9 about it, the arrow faces -z toward the sign, the
		// rotor's forward points down and the stand faces +x.
		Frames(90, 1f / 90f);
		Assert.Equal(new Vector3(1f, 52f, 3f), minimap.transform.position);
		Assert.Equal(1f + 10f * System.MathF.Cos(System.MathF.PI / 9f), orbit.transform.position.x, 3);
		Assert.Equal(3f - 10f * System.MathF.Sin(System.MathF.PI / 9f), orbit.transform.position.z, 3);
		Assert.Equal(-1f, arrow.transform.forward.z, 3);
		Assert.Equal(-1f, rotor.transform.forward.y, 3);
		Assert.Equal(1f, stand.transform.forward.x, 3);
	}

	[Fact]
	public void CaptionAndSceneLookAreSetForPlay()
	{
		Scenes.Add<CanvasController>("RCCCanvas");
		Scenes.Add<Camera>("MainCamera").gameObject.tag = "MainCamera";
		Renderer truck = Scenes.Add<Renderer>("Truck");
		CaptionScript caption = truck.gameObject.AddComponent<CaptionScript>();
		caption.Name = "Truck 1";
		caption.Label = new GUIStyle();
		GameObject world = Scenes.Object("World", false);
		Scenes.Add<Starting>("Starting").WorldObjects = new[] { world };
		Scenes.Add<GameAppearanceOveride>("Appearance");
		// The caption draws Name while its renderer is enabled and styles the label at size 19,
		// green, with a named font; after the renderer is disabled, the next frame draws nothing.
		// Starting activates the world objects and the appearance script sets ambient 0.3 with
		// fog.
		Frames();
		Assert.Equal("Truck 1", GUI.lastText);
		Assert.Equal(19, caption.Label.fontSize);
		Assert.Equal(Color.green, caption.Label.normal.textColor);
		Assert.Equal("Squares Bold Free", caption.Label.font.name);
		Assert.True(world.activeSelf);
		Assert.Equal(0.3f, RenderSettings.ambientIntensity);
		Assert.True(RenderSettings.fog);
		truck.enabled = false;
		Frames();
		Assert.Null(GUI.lastText);
	}

	[Fact]
	public void ButtonClickPlaysAndAsksForAnAd()
	{
		GUISounds sounds = Scenes.Add<GUISounds>("Sounds");
		AudioSource source = sounds.gameObject.AddComponent<AudioSource>();
		sounds.ButtonClick = new AudioClip();
		// ButtonClicked assigns and plays the click clip and logs the call the assertion checks.
		sounds.ButtonClicked();
		Assert.Same(sounds.ButtonClick, source.clip);
		Assert.True(source.isPlaying);
		Assert.Contains("CallAndroid(chaping)", Log.ToString());
	}

	[Fact]
	public void EscapeGoesBackOneScene()
	{
		Application.LoadLevel(3);
		Scenes.Add<temp>("Back");
		// Without the key the scene stays at 3; releasing Escape loads scene 2.
		Frames();
		Assert.Equal(3, Application.loadedLevel);
		Input.ReleaseKey(KeyCode.Escape);
		Frames();
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void BallMovesAlongTheCameraAndJumpsOnce()
	{
		Camera camera = Scenes.Add<Camera>("MainCamera");
		camera.gameObject.tag = "MainCamera";
		// With the camera yawed 90 and pitched 30, vertical input should drive velocity along +x
		// equal to movePower with no z, and the single jump press sets y to jumpPower over three
		// frames.
		camera.transform.rotation = Quaternion.Euler(30f, 90f, 0f);
		Ball ball = Scenes.Add<Ball>("Ball");
		Rigidbody body = ball.gameObject.AddComponent<Rigidbody>();
		ball.gameObject.AddComponent<BallUserControl>();
		Input.SetAxis("Vertical", 0.5f);
		Input.PressButton("Jump");
		Frames(3);
		Assert.Equal(ball.movePower, body.velocity.x, 3);
		Assert.Equal(0f, body.velocity.z, 3);
		Assert.Equal(ball.jumpPower, body.velocity.y, 3);
	}
}
