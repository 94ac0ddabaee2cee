/*
 * Drives a level-select screen. Start reads the unlocked count from "UnlockedLevel", treating 0 as
 * 1, and unlocks that many buttons from the front of the arrays. Goto_Level_X saves the chosen
 * level under "level" and loads the next scene by build index. Panels are paged by a 1-based
 * counter that wraps at both ends. The back button closes an open level panel in favour of the
 * mode panel before it leaves the scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelector : MonoBehaviour {
	
	public GameObject[] Locks;
	public Button[] ButtonsAll;
	public GameObject LoadingSign;
    public GameObject ModePael;
    public GameObject[] Panels;
    // Use this for initialization
    void Start () {
		
		Time.timeScale = 1.0f;

		if (PlayerPrefs.GetInt("UnlockedLevel") == 0)
		{
			PlayerPrefs.SetInt("UnlockedLevel", 1);
		}

		PlayerPrefs.Save();

		// With "UnlockedLevel" at 3, indexes 0–2 lose their lock and become clickable; the rest
		// keep their inspector state.
		for (int i = 0; i < PlayerPrefs.GetInt("UnlockedLevel"); i++)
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
		// Requests above the unlocked count are ignored, so a locked level cannot start.
		if (Target_Level <= PlayerPrefs.GetInt("UnlockedLevel"))
		{
			PlayerPrefs.SetInt("level", Target_Level);
			PlayerPrefs.Save();
		
			Application.LoadLevel(Application.loadedLevel + 1);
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
		
		// Only the first two panels are checked; when neither is visible the scene itself is left.
		if(Panels[0].activeInHierarchy)
        {
            Panels[0].SetActive(false);
            ModePael.SetActive(true);
        }
        else if(Panels[1].activeInHierarchy)
        {
            Panels[1].SetActive(false);
            ModePael.SetActive(true);
        }
        else
        {
            Application.LoadLevel(Application.loadedLevel - 1);

        }
       

        

	}

	/// <summary>
	/// 1-based index of the shown panel; panel i is visible when i equals CurrentPanel - 1.
	/// </summary>
	private int CurrentPanel = 1;
	
	public void NextPanel()
	{
		// With three panels, 3 wraps to 1, showing Panels[0] and hiding the others.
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
