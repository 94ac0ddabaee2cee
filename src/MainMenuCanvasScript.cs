/*
 * Runs the main menu. Awake forces sound on each time the menu loads. Start shows the main panel,
 * resets time scale and initialises Unity Ads. The buttons load scene 2, toggle sound or quit.
 * Sound state lives both in the "sound" key and in AudioListener.pause, which pauses all audio,
 * and the two icons are swapped in the same step so they stay in step with it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class MainMenuCanvasScript : MonoBehaviour
{

    public GameObject MainMenuPanel;
    public GameObject LoadingPanel;
    public GameObject Exit_box;
    public GameObject soundOn;
    public GameObject soundOff;
    private string gameId = "YOUR_GAME_ID";
    bool testMode = false;

    public AudioClip click;
    public AudioSource source;

	void Awake() 
	{
           
		// Overwrites any saved mute, so the menu always opens with audio playing and the off icon
		// showing.
		PlayerPrefs.SetInt("sound", 1);
		soundOff.SetActive(true);
		soundOn.SetActive(false);
		AudioListener.pause = false;
    }

	// Use this for initialization
	void Start () 
	{
		MainMenuPanel.SetActive(true);
        // Returns to normal speed so a scale of 0 left from an earlier scene does not freeze the
        // menu.
        Time.timeScale = 1.0f;

        Advertisement.Initialize(gameId, testMode);
    }
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    
    public void Play()
    {
    }

    public void GoToNextScene()
    {
       
        // The click plays before the load, and the loading panel covers the screen while scene 2
        // loads.
        source.PlayOneShot(click, 1.0f);
        LoadingPanel.SetActive(true);
        SceneManager.LoadScene(2);
    }

    /// <summary>
    /// Finished, skipped and failed ads all lead to scene 2.
    /// </summary>
    void ResultCallback(ShowResult result)
    {
        if (result == ShowResult.Finished)
        {
            SceneManager.LoadScene(2);
        }

        if (result == ShowResult.Skipped)
        {
            SceneManager.LoadScene(2);
        }

        if (result == ShowResult.Failed)
        {
            SceneManager.LoadScene(2);
        }

        else
        {
            Debug.Log("No award given. Result was :: " + result);
        }

    }

    public void Share()
    {
    }


    public void More()
    {
    }
    
    public void Sound()
    {
        // 1 means audio is on; each press flips between 1 and 0 and saves at once.
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            AudioListener.pause = true;
            soundOff.SetActive(false);
            soundOn.SetActive(true);
            PlayerPrefs.SetInt("sound", 0);
            PlayerPrefs.Save();
        }
        else
        {
            AudioListener.pause = false;
            soundOff.SetActive(true);
            soundOn.SetActive(false);
            PlayerPrefs.SetInt("sound", 1);
            PlayerPrefs.Save();
        }
    }

    public void ExitYes()
    {
       

        // "StartAppID" is reset to 0 and saved before the application quits.
        PlayerPrefs.SetInt("StartAppID", 0);
        PlayerPrefs.Save();
        Exit_box.SetActive(false);
        Application.Quit();
    }

    public void ExitNo()
    {
        Exit_box.SetActive(false);
        MainMenuPanel.SetActive(true);
    }
}
