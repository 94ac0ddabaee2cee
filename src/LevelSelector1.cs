/*
 * Pages and unlocks levels the same way as the other selector, but keeps its progress under
 * "UnlockedLevelpark" and saves the chosen level under "parking". ParkMode and LevekMode each show
 * one of the first two panels and hide the mode panel. They record the chosen mode as 1 or 0 under
 * "levelScene" and call the Android bridge with "chaping". Level buttons load the scene two build
 * indexes ahead of the current one.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelector1 : MonoBehaviour {

    public GameObject[] Locks;
    public Button[] ButtonsAll;
    public GameObject LoadingSign;
    public GameObject ModePael;
    public GameObject[] Panels;
    public void ParkMode()
    {
        Panels[0].SetActive(true);
        Panels[1].SetActive(false);
        ModePael.SetActive(false);
        // 1 marks this mode; LevekMode stores 0 under the same key.
        PlayerPrefs.SetInt("levelScene", 1);
        LoadInter();
        Debug.Log("广告1");
        CallAndroidUtil.GetInstance.CallAndroid("chaping");
    }
    public void LevekMode()
    {
        Panels[0].SetActive(false);
        Panels[1].SetActive(true);
        ModePael.SetActive(false);
        PlayerPrefs.SetInt("levelScene", 0);
        LoadInter();
        Debug.Log("广告1");
        CallAndroidUtil.GetInstance.CallAndroid("chaping");
        
    }

    /// <summary>
    /// Empty; both mode handlers call it before the Android call.
    /// </summary>
    void LoadInter()
    {
    }
    // Use this for initialization
    void Start () {
		
		Time.timeScale = 1.0f;

		if (PlayerPrefs.GetInt("UnlockedLevelpark") == 0)
		{
			PlayerPrefs.SetInt("UnlockedLevelpark", 1);
		}

		PlayerPrefs.Save();

		for (int i = 0; i < PlayerPrefs.GetInt("UnlockedLevelpark"); i++)
		{
			Locks[i].SetActive(false);

			ButtonsAll[i].interactable = true;
		}

		LoadingSign.SetActive(false);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Goto_Level_X(int Target_Level)
	{
		// The unlocked count is read from the "park" key, separate from the one the other selector
		// uses.
		if (Target_Level <= PlayerPrefs.GetInt("UnlockedLevelpark"))
		{
			PlayerPrefs.SetInt("parking", Target_Level);
			PlayerPrefs.Save();
		
			// Skips the next scene; from build index 1 it loads 3.
			Application.LoadLevel(Application.loadedLevel + 2);
			LoadingSign.SetActive(true);

			}
	}

	public void GoToNextScene()
	{
		PlayerPrefs.Save();

		Application.LoadLevel(2);
		LoadingSign.SetActive(true);

	}

	public void GoToPrevScene()
	{
          // Unlike the other selector, this always leaves the scene without closing panels first.
          Application.LoadLevel(Application.loadedLevel - 1);
    }

	private int CurrentPanel = 1;
	
	public void NextPanel()
	{
		if (CurrentPanel < Panels.Length)
		{
			CurrentPanel++;
		}
		else 
		{
			CurrentPanel = 1;
		}

		print (CurrentPanel);

		for (int i = 0; i < Panels.Length; i++)
		{
			if (i == (CurrentPanel - 1))
			{
				Panels[i].SetActive(true);
			}
			else 
			{
				Panels[i].SetActive(false);
			}
		}
		
		

	}
	
	public void PrevPanel()
	{
		if (CurrentPanel > 1)
		{
			CurrentPanel--;
		}
		else 
		{
			// From 1 it wraps to the last panel, so Panels[Panels.Length - 1] is shown.
			CurrentPanel = Panels.Length;
		}

		print (CurrentPanel);

		for (int i = 0; i < Panels.Length; i++)
		{
			if (i == (CurrentPanel - 1))
			{
				Panels[i].SetActive(true);
			}
			else 
			{
				Panels[i].SetActive(false);
			}
		}
	}
}
