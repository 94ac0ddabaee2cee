/*
 * Times the current level and records best times. Each frame while the game is not paused, elapsed
 * seconds grow and show as minutes:seconds. When CanvasController reports success, a single pass
 * reads the level's stored best under "BestTimeL" plus the level number. That pass saves the new
 * time when it is lower or no best exists, fills the result texts, and grants 20 coins when an
 * earlier best was beaten.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeCalculation : MonoBehaviour
{
	/// <summary>
	/// Cleared after the first success pass, so results and coins are written once per scene.
	/// </summary>
	private bool once = true;

	/// <summary>
	/// Accumulated seconds as a float; TimeInt is its whole-second truncation, used for display and
	/// storage.
	/// </summary>
	private float TimeVal;
	private int TimeInt;

	/// <summary>
	/// Read once in Start from the "level" key the level selector writes; it picks which best-time
	/// key is used.
	/// </summary>
	private int level;

	public Text CurrentTime;
	public Text ThisLevelsTime;
	public Text PreviousBestTime;

	/// <summary>
	/// Keeps the best from before this run; stays 0 when there was no record, or when the level is
	/// outside 1–20 and no case matches.
	/// </summary>
	private int BestTimeOfLevel;

	// Use this for initialization
	void Start()
	{
		level = PlayerPrefs.GetInt("level");
	}
	
	// Update is called once per frame
	void Update()
	{
		// While paused, deltaTime is not added, so the clock stops.
		if (!CanvasController.isPaused)
		{
			TimeVal += Time.deltaTime;

			TimeInt = (int)TimeVal;

			// Seconds below 10 get a leading zero: 65 seconds shows 1:05, 75 shows 1:15.
			if (TimeInt % 60 < 10)
			{
				CurrentTime.text = (TimeInt / 60).ToString() + ":0" + (TimeInt % 60).ToString();
			}
			else
			{
				CurrentTime.text = (TimeInt / 60).ToString() + ":" + (TimeInt % 60).ToString();
			}
		}

		// Checked every frame, paused or not, so success is noticed even while the clock is
		// stopped.
		if (once)
		{
			if (CanvasController.IsSuccess)
			{
				once = false;

				// Every case repeats the same steps for its own key; levels outside 1–20 save
				// nothing.
				switch (level)
				{

				case 1:
				{
					BestTimeOfLevel = PlayerPrefs.GetInt("BestTimeL1");

					// 0 means no record yet, so the first finish always becomes the best;
					// otherwise only a strictly lower time replaces it. With a stored 90, a run of
					// 80 saves 80 and a run of 90 keeps 90.
					if (PlayerPrefs.GetInt("BestTimeL1") > TimeInt || PlayerPrefs.GetInt("BestTimeL1") == 0)
					{
						PlayerPrefs.SetInt("BestTimeL1", TimeInt);
						PlayerPrefs.Save();
					}

					break;
				}

				case 2:
				{
					BestTimeOfLevel = PlayerPrefs.GetInt("BestTimeL2");
					print(BestTimeOfLevel);
					if (PlayerPrefs.GetInt("BestTimeL2") > TimeInt || PlayerPrefs.GetInt("BestTimeL2") == 0)
					{
						PlayerPrefs.SetInt("BestTimeL2", TimeInt);
						PlayerPrefs.Save();
					}

					break;
				}

				case 3:
				{
					BestTimeOfLevel = PlayerPrefs.GetInt("BestTimeL3");

					if (PlayerPrefs.GetInt("BestTimeL3") > TimeInt || PlayerPrefs.GetInt("BestTimeL3") == 0)
					{
						PlayerPrefs.SetInt("BestTimeL3", TimeInt);
						PlayerPrefs.Save();
					}

					break;
				}

				case 4:
				{
					BestTimeOfLevel = PlayerPrefs.GetInt("BestTimeL4");

					if (PlayerPrefs.GetInt("BestTimeL4") > TimeInt || PlayerPrefs.GetInt("BestTimeL4") == 0)
					{
						PlayerPrefs.SetInt("BestTimeL4", TimeInt);
						PlayerPrefs.Save();
					}

					break;
				}

				case 5:
				{
					BestTimeOfLevel = PlayerPrefs.GetInt("BestTimeL5");

					if (PlayerPrefs.GetInt("BestTimeL5") > TimeInt || PlayerPrefs.GetInt("BestTimeL5") == 0)
					{
						PlayerPrefs.SetInt("BestTimeL5", TimeInt);
						PlayerPrefs.Save();
					}

					break;
				}

				case 6:
				{
					BestTimeOfLevel = PlayerPrefs.GetInt("BestTimeL6");

					if (PlayerPrefs.GetInt("BestTimeL6") > TimeInt || PlayerPrefs.GetInt("BestTimeL6") == 0)
					{
						PlayerPrefs.SetInt("BestTimeL6", TimeInt);
						PlayerPrefs.Save();
					}

					break;
				}

				case 7:
				{
					BestTimeOfLevel = PlayerPrefs.GetInt("BestTimeL7");

					if (PlayerPrefs.GetInt("BestTimeL7") > TimeInt || PlayerPrefs.GetInt("BestTimeL7") == 0)
					{
						PlayerPrefs.SetInt("BestTimeL7", TimeInt);
						PlayerPrefs.Save();
					}

					break;
				}

				case 8:
				{
					BestTimeOfLevel = PlayerPrefs.GetInt("BestTimeL8");

					if (PlayerPrefs.GetInt("BestTimeL8") > TimeInt || PlayerPrefs.GetInt("BestTimeL8") == 0)
					{
						PlayerPrefs.SetInt("BestTimeL8", TimeInt);
						PlayerPrefs.Save();
					}

					break;
				}

				case 9:
				{
					BestTimeOfLevel = PlayerPrefs.GetInt("BestTimeL9");

					if (PlayerPrefs.GetInt("BestTimeL9") > TimeInt || PlayerPrefs.GetInt("BestTimeL9") == 0)
					{
						PlayerPrefs.SetInt("BestTimeL9", TimeInt);
						PlayerPrefs.Save();
					}

					break;
				}

				case 10:
				{
					BestTimeOfLevel = PlayerPrefs.GetInt("BestTimeL10");

					if (PlayerPrefs.GetInt("BestTimeL10") > TimeInt || PlayerPrefs.GetInt("BestTimeL10") == 0)
					{
						PlayerPrefs.SetInt("BestTimeL10", TimeInt);
						PlayerPrefs.Save();
					}

					break;
				}

				case 11:
				{
					BestTimeOfLevel = PlayerPrefs.GetInt("BestTimeL11");

					if (PlayerPrefs.GetInt("BestTimeL11") > TimeInt || PlayerPrefs.GetInt("BestTimeL11") == 0)
					{
						PlayerPrefs.SetInt("BestTimeL11", TimeInt);
						PlayerPrefs.Save();
					}

					break;
				}

				case 12:
				{
					BestTimeOfLevel = PlayerPrefs.GetInt("BestTimeL12");

					if (PlayerPrefs.GetInt("BestTimeL12") > TimeInt || PlayerPrefs.GetInt("BestTimeL12") == 0)
					{
						PlayerPrefs.SetInt("BestTimeL12", TimeInt);
						PlayerPrefs.Save();
					}

					break;
				}

				case 13:
				{
					BestTimeOfLevel = PlayerPrefs.GetInt("BestTimeL13");

					if (PlayerPrefs.GetInt("BestTimeL13") > TimeInt || PlayerPrefs.GetInt("BestTimeL13") == 0)
					{
						PlayerPrefs.SetInt("BestTimeL13", TimeInt);
						PlayerPrefs.Save();
					}

					break;
				}

				case 14:
				{
					BestTimeOfLevel = PlayerPrefs.GetInt("BestTimeL14");

					if (PlayerPrefs.GetInt("BestTimeL14") > TimeInt || PlayerPrefs.GetInt("BestTimeL14") == 0)
					{
						PlayerPrefs.SetInt("BestTimeL14", TimeInt);
						PlayerPrefs.Save();
					}

					break;
				}

				case 15:
				{
					BestTimeOfLevel = PlayerPrefs.GetInt("BestTimeL15");

					if (PlayerPrefs.GetInt("BestTimeL15") > TimeInt || PlayerPrefs.GetInt("BestTimeL15") == 0)
					{
						PlayerPrefs.SetInt("BestTimeL15", TimeInt);
						PlayerPrefs.Save();
					}

					break;
				}

				case 16:
				{
					BestTimeOfLevel = PlayerPrefs.GetInt("BestTimeL16");

					if (PlayerPrefs.GetInt("BestTimeL16") > TimeInt || PlayerPrefs.GetInt("BestTimeL16") == 0)
					{
						PlayerPrefs.SetInt("BestTimeL16", TimeInt);
						PlayerPrefs.Save();
					}

					break;
				}

				case 17:
				{
					BestTimeOfLevel = PlayerPrefs.GetInt("BestTimeL17");

					if (PlayerPrefs.GetInt("BestTimeL17") > TimeInt || PlayerPrefs.GetInt("BestTimeL17") == 0)
					{
						PlayerPrefs.SetInt("BestTimeL17", TimeInt);
						PlayerPrefs.Save();
					}

					break;
				}

				case 18:
				{
					BestTimeOfLevel = PlayerPrefs.GetInt("BestTimeL18");

					if (PlayerPrefs.GetInt("BestTimeL18") > TimeInt || PlayerPrefs.GetInt("BestTimeL18") == 0)
					{
						PlayerPrefs.SetInt("BestTimeL18", TimeInt);
						PlayerPrefs.Save();
					}

					break;
				}

				case 19:
				{
					BestTimeOfLevel = PlayerPrefs.GetInt("BestTimeL19");

					if (PlayerPrefs.GetInt("BestTimeL19") > TimeInt || PlayerPrefs.GetInt("BestTimeL19") == 0)
					{
						PlayerPrefs.SetInt("BestTimeL19", TimeInt);
						PlayerPrefs.Save();
					}

					break;
				}

				case 20:
				{
					BestTimeOfLevel = PlayerPrefs.GetInt("BestTimeL20");

					if (PlayerPrefs.GetInt("BestTimeL20") > TimeInt || PlayerPrefs.GetInt("BestTimeL20") == 0)
					{
						PlayerPrefs.SetInt("BestTimeL20", TimeInt);
						PlayerPrefs.Save();
					}

					break;
				}

				}

				//Time of This Level

				if (TimeInt % 60 < 10)
				{
					ThisLevelsTime.text = (TimeInt / 60).ToString() + ":0" + (TimeInt % 60).ToString();
				}
				else
				{
					ThisLevelsTime.text = (TimeInt / 60).ToString() + ":" + (TimeInt % 60).ToString();
				}

				//Best Time
				if (BestTimeOfLevel == 0)
				{
					if (TimeInt % 60 < 10)
					{
						PreviousBestTime.text = "Best Time: " + (TimeInt / 60).ToString() + ":0" + (TimeInt % 60).ToString();
					}
					else
					{
						PreviousBestTime.text = "Best Time: " + (TimeInt / 60).ToString() + ":" + (TimeInt % 60).ToString();
					}
				}
				else
				{
					if (BestTimeOfLevel % 60 < 10)
					{
						PreviousBestTime.text = "Best Time: " + (BestTimeOfLevel / 60).ToString() + ":0" + (BestTimeOfLevel % 60).ToString();
					}
					else
					{
						PreviousBestTime.text = "Best Time: " + (BestTimeOfLevel / 60).ToString() + ":" + (BestTimeOfLevel % 60).ToString();
					}
				}

				//Gift
				if (BestTimeOfLevel > TimeInt)
				{
					PlayerPrefs.SetInt("EarnedCoins", PlayerPrefs.GetInt("EarnedCoins") + 20);
				}

				// Persists the coin total; the best time was already saved inside its case.
				PlayerPrefs.Save();
			
			}
		}
	}
}
