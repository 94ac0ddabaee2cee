/*
 * Sets up a level from saved PlayerPrefs. Awake activates the chosen vehicle and, when levelScene
 * is nonzero, moves it to the spawn point for the saved parking number. Start enables only the
 * matching level object, gives the vehicle to the follow camera and records its spawn pose.
 * Ressurect_Player later returns the vehicle to that pose, and ChangeCameraMode switches between
 * the two cameras. Start stores VehicleType plus one, so every later use subtracts one, and
 * Ressurect_Player needs Start to have run first.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameModeSelection : MonoBehaviour
{
	/// <summary>
	/// One entry per level, indexed from zero, while the level number is one-based.
	/// </summary>
	public GameObject[] LevelObjects;

	public int sample;

	public bool IsTesting;

	public int TruckTypeSample;

	public bool IsTruckTesting;

	/// <summary>
	/// One-based; it comes from the level key or the parking key depending on levelScene.
	/// </summary>
	private int CurrentLevel;

	/// <summary>
	/// The saved VehicleType plus one; Players is indexed with VehicleType - 1.
	/// </summary>
	private int VehicleType;

	public GameObject MainCamera;

	public GameObject SecondryCamera;

	public Text LevelLabel;

	public Text CoinsLabel;

	/// <summary>
	/// Indexed directly by the saved VehicleType, so the array must cover every value that can be
	/// saved.
	/// </summary>
	public GameObject[] Players;

	/// <summary>
	/// Spawn points for parking numbers; several parking numbers share one point.
	/// </summary>
	public GameObject[] levels_position;

	/// <summary>
	/// A static spawn pose captured in Start, after Awake may have moved the vehicle.
	/// </summary>
	public static Vector3 PlayerPosition;

	public static Quaternion PlayerRotation;

	public GameObject Ressurection;

	public GameObject Player;

	/// <summary>
	/// Starts true because Start turns the secondary camera off.
	/// </summary>
	private bool IsMainCamera = true;

	private void Awake()
	{
		// When levelScene is 0, the vehicle is only activated and keeps the position it has in the
		// scene.
		if (PlayerPrefs.GetInt("levelScene") == 0)
		{
			Players[PlayerPrefs.GetInt("VehicleType")].SetActive(value: true);
			return;
		}
		print(PlayerPrefs.GetInt("VehicleType"));
		Players[PlayerPrefs.GetInt("VehicleType")].SetActive(value: true);
		// Parking 1, 2 and 9 use point 0; 3, 4, 5 and 10 use point 1; 6 uses point 2; 7 and 8 use
		// point 3. Any other value leaves the vehicle where it is.
		if (PlayerPrefs.GetInt("parking") == 1)
		{
			print("level1");
			Players[PlayerPrefs.GetInt("VehicleType")].transform.position = levels_position[0].transform.position;
			Players[PlayerPrefs.GetInt("VehicleType")].transform.rotation = levels_position[0].transform.rotation;
		}
		if (PlayerPrefs.GetInt("parking") == 2)
		{
			print("level2");
			Players[PlayerPrefs.GetInt("VehicleType")].transform.position = levels_position[0].transform.position;
			Players[PlayerPrefs.GetInt("VehicleType")].transform.rotation = levels_position[0].transform.rotation;
		}
		if (PlayerPrefs.GetInt("parking") == 3)
		{
			Players[PlayerPrefs.GetInt("VehicleType")].transform.position = levels_position[1].transform.position;
			Players[PlayerPrefs.GetInt("VehicleType")].transform.rotation = levels_position[1].transform.rotation;
		}
		if (PlayerPrefs.GetInt("parking") == 4)
		{
			Players[PlayerPrefs.GetInt("VehicleType")].transform.position = levels_position[1].transform.position;
			Players[PlayerPrefs.GetInt("VehicleType")].transform.rotation = levels_position[1].transform.rotation;
		}
		if (PlayerPrefs.GetInt("parking") == 5)
		{
			Players[PlayerPrefs.GetInt("VehicleType")].transform.position = levels_position[1].transform.position;
			Players[PlayerPrefs.GetInt("VehicleType")].transform.rotation = levels_position[1].transform.rotation;
		}
		if (PlayerPrefs.GetInt("parking") == 6)
		{
			Players[PlayerPrefs.GetInt("VehicleType")].transform.position = levels_position[2].transform.position;
			Players[PlayerPrefs.GetInt("VehicleType")].transform.rotation = levels_position[2].transform.rotation;
		}
		if (PlayerPrefs.GetInt("parking") == 7)
		{
			Players[PlayerPrefs.GetInt("VehicleType")].transform.position = levels_position[3].transform.position;
			Players[PlayerPrefs.GetInt("VehicleType")].transform.rotation = levels_position[3].transform.rotation;
		}
		if (PlayerPrefs.GetInt("parking") == 8)
		{
			Players[PlayerPrefs.GetInt("VehicleType")].transform.position = levels_position[3].transform.position;
			Players[PlayerPrefs.GetInt("VehicleType")].transform.rotation = levels_position[3].transform.rotation;
		}
		if (PlayerPrefs.GetInt("parking") == 9)
		{
			Players[PlayerPrefs.GetInt("VehicleType")].transform.position = levels_position[0].transform.position;
			Players[PlayerPrefs.GetInt("VehicleType")].transform.rotation = levels_position[0].transform.rotation;
		}
		if (PlayerPrefs.GetInt("parking") == 10)
		{
			Players[PlayerPrefs.GetInt("VehicleType")].transform.position = levels_position[1].transform.position;
			Players[PlayerPrefs.GetInt("VehicleType")].transform.rotation = levels_position[1].transform.rotation;
		}
	}

	private void Start()
	{
		if (PlayerPrefs.GetInt("levelScene") == 0)
		{
			CurrentLevel = PlayerPrefs.GetInt("level");
		}
		else
		{
			CurrentLevel = PlayerPrefs.GetInt("parking");
		}
		VehicleType = PlayerPrefs.GetInt("VehicleType") + 1;
		for (int i = 0; i < LevelObjects.Length; i++)
		{
			// For example, CurrentLevel 3 activates LevelObjects[2] and deactivates the rest. A
			// CurrentLevel of 0, or one above the array length, leaves every level object
			// inactive.
			if (i != CurrentLevel - 1)
			{
				LevelObjects[i].SetActive(value: false);
			}
			else
			{
				LevelObjects[i].SetActive(value: true);
			}
		}
		// The vehicle is assigned to the follow camera before that camera and its manager are
		// enabled.
		MainCamera.GetComponent<RCCCarCamera>().playerCar = Players[PlayerPrefs.GetInt("VehicleType")].transform;
		MainCamera.GetComponent<RCCCarCamera>().enabled = true;
		MainCamera.GetComponent<RCCCamManager>().enabled = true;
		SecondryCamera.SetActive(value: false);
		// Recorded after Awake's repositioning, so resurrection returns the vehicle to the spawn
		// point for its parking number.
		PlayerPosition = Players[PlayerPrefs.GetInt("VehicleType")].transform.position;
		PlayerRotation = Players[PlayerPrefs.GetInt("VehicleType")].transform.rotation;
	}

	public void Ressurect_Player()
	{
		// The body is kinematic while it moves so physics does not act on the jump. The game-over
		// flag is cleared, and the vehicle is placed one unit above the recorded spawn position.
		Players[VehicleType - 1].GetComponent<Rigidbody>().isKinematic = true;
		Players[VehicleType - 1].GetComponent<VehicleCollision>().IsGameOver = false;
		Players[VehicleType - 1].transform.position = PlayerPosition + new Vector3(0f, 1f, 0f);
		Players[VehicleType - 1].transform.rotation = PlayerRotation;
		// CreateEffect spawns the effect two seconds later at the same raised point, while physics
		// is turned back on within this call.
		Invoke("CreateEffect", 2f);
		Players[VehicleType - 1].GetComponent<Rigidbody>().isKinematic = false;
	}

	private void CreateEffect()
	{
		Object.Instantiate(Ressurection, PlayerPosition + new Vector3(0f, 1f, 0f), Quaternion.identity);
	}

	public void ChangeCameraMode()
	{
		// Only the main Camera component is switched, so the other components on that object keep
		// running; the secondary camera's whole object is toggled.
		if (IsMainCamera)
		{
			MainCamera.GetComponent<Camera>().enabled = false;
			SecondryCamera.SetActive(value: true);
		}
		else
		{
			MainCamera.GetComponent<Camera>().enabled = true;
			SecondryCamera.SetActive(value: false);
		}
		IsMainCamera = !IsMainCamera;
	}
}
