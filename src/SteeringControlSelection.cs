using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Keeps one of three steering indicators active and stores the matching choice under SteerControl.
/// </summary>
public class SteeringControlSelection : MonoBehaviour
{
    public GameObject ButtonOn;
    public GameObject TiltOn;
    public GameObject SteerOn;

    public GameObject SettingsPanel;
    // Use this for initialization
    void Start()
    {
        // Runs on every scene load and shows the stored choice; with none stored yet it is Buttons.
        string steerControl = PlayerPrefs.GetString("SteerControl", "Buttons");
        ButtonOn.SetActive(steerControl == "Buttons");
        SteerOn.SetActive(steerControl == "Steering");
        TiltOn.SetActive(steerControl == "Tilt");
        PlayerPrefs.SetString("SteerControl", steerControl);
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void SelectButton()
    {
        // Exactly one indicator is active at a time, matching the value just stored.
        ButtonOn.SetActive(true);
        SteerOn.SetActive(false);
        TiltOn.SetActive(false);
        PlayerPrefs.SetString("SteerControl", "Buttons");
    }

    public void SelectTilt()
    {
        ButtonOn.SetActive(false);
        SteerOn.SetActive(false);
        TiltOn.SetActive(true);
        PlayerPrefs.SetString("SteerControl", "Tilt");
    }

    public void SelectSteering()
    {
        ButtonOn.SetActive(false);
        SteerOn.SetActive(true);
        TiltOn.SetActive(false);
        PlayerPrefs.SetString("SteerControl", "Steering");

    }

    public void back()
    {
        SettingsPanel.SetActive(false);
    }
}
