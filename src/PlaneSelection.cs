/*
 * Runs a plane picker whose unlock state lives in the PlayerPrefs string keys Plane1Available to
 * Plane8Available, one for each index of PlayerPlanes and PlaneNames. Start seeds any missing key
 * with "false", keeps the first plane open, and resets the choice to the first plane. NextPlane
 * and PreviousPlane step Count around the ring, skipping locked planes, then show that plane and
 * store PlaneType. Update hides every other plane each frame and refreshes the label. The shop
 * writes the keys and the PlanesBought count that this class reads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PlaneSelection : MonoBehaviour {

    //Variables
    public GameObject[] PlayerPlanes;
    public GameObject PlaneSelectionPanel;
    public GameObject ShoppingPanel;
    public GameObject MainMenuPanel;
    public GameObject ButtonPlaneChange;
    public GameObject ShopButton;
    public GameObject ShopPlanes;
    public GameObject AvailablePlanes;
    public Text PlaneNameLabel;

    /// <summary>
    /// Static so ShoppingPanelScript reads the same names. Index i here matches PlayerPlanes[i] and
    /// the key Plane(i+1)Available, and each "\n" splits a name over two label lines.
    /// </summary>
    public static string[] PlaneNames = { "C-130", "Dassault\nFalcon 10", "Passenger\nPlane", "Bf 110", "Dornier\nDo7", "Corsair", "WorldWar \n D-47", "Hercules" };

    /// <summary>
    /// Index of the shown plane, counted from 0; PlaneType stores it plus one.
    /// </summary>
    private int Count;

    void Start()
    {
        ShoppingPanel.SetActive(false);
        ShopPlanes.SetActive(false);

        // Rewritten on every Start, so the skip loops in NextPlane and PreviousPlane have an open
        // plane to stop at.
        PlayerPrefs.SetString("Plane1Available", "true");  // Free Available


        // GetString returns an empty string for a key never written, so only missing keys are
        // seeded and a bought plane's "true" survives later Starts.
        if (PlayerPrefs.GetString("Plane2Available") == "")
        {
            PlayerPrefs.SetString("Plane2Available", "false");
        }
        if (PlayerPrefs.GetString("Plane3Available") == "")
        {
            PlayerPrefs.SetString("Plane3Available", "false");
        }
        if (PlayerPrefs.GetString("Plane4Available") == "")
        {
            PlayerPrefs.SetString("Plane4Available", "false");
        }
        if (PlayerPrefs.GetString("Plane5Available") == "")
        {
            PlayerPrefs.SetString("Plane5Available", "false");
        }
        if (PlayerPrefs.GetString("Plane6Available") == "")
        {
            PlayerPrefs.SetString("Plane6Available", "false");
        }
        if (PlayerPrefs.GetString("Plane7Available") == "")
        {
            PlayerPrefs.SetString("Plane7Available", "false");
        }
        if (PlayerPrefs.GetString("Plane8Available") == "")
        {
            PlayerPrefs.SetString("Plane8Available", "false");
        }

        // Each entry to the scene resets the choice to the first plane, matching Count = 0 and
        // PlayerPlanes[0] being shown.
        PlayerPrefs.SetInt("PlaneType", 1);
        Count = 0;


        PlayerPlanes[0].SetActive(true);

        int PlanesBought = PlayerPrefs.GetInt("PlanesBought");


        // With eight planes the first is free, so seven purchases hide the shop button.
        if (PlanesBought >= PlayerPlanes.Length - 1)
        {
            ShopButton.SetActive(false);
        }

    }

    void Update()
    {
        // Update only hides planes. The plane at Count is turned on by Start, NextPlane or
        // PreviousPlane.
        for (int i = 0; i < PlayerPlanes.Length; i++)
        {
            if (i != Count)
            {
                PlayerPlanes[i].SetActive(false);
            }
        }

        PlaneNameLabel.text = PlaneNames[Count];

        // Checked every frame, so a purchase made in the shop panel shows the change button
        // without reloading the scene.
        if (PlayerPrefs.GetInt("PlanesBought") > 0)
        {
            ButtonPlaneChange.SetActive(true);
        }
        else
        {
            ButtonPlaneChange.SetActive(false);
        }
    }


    public void NextPlane()
    {
        if (Count < PlayerPlanes.Length-1)
            Count++;
        else
            Count = 0;
        // Index i maps to the key Plane(i+1)Available. A value of exactly "false" makes the method
        // call itself to move one more step; any other value counts as open. Example: from Count
        // 0, with Plane2Available and Plane3Available false and Plane4Available true, the calls
        // pass Count 1 and 2 and stop at 3. Each unwinding call then sets PlayerPlanes[3] active
        // and PlaneType to 4 again.
        switch (Count)
        {
            case 0:
                if (PlayerPrefs.GetString("Plane1Available") == "false")
                    NextPlane();
                break;
            case 1:
                if (PlayerPrefs.GetString("Plane2Available") == "false")
                    NextPlane();
                break;
            case 2:
                if (PlayerPrefs.GetString("Plane3Available") == "false")
                    NextPlane();
                break;
            case 3:
                if (PlayerPrefs.GetString("Plane4Available") == "false")
                    NextPlane();
                break;
            case 4:
                if (PlayerPrefs.GetString("Plane5Available") == "false")
                    NextPlane();
                break;
            case 5:
                if (PlayerPrefs.GetString("Plane6Available") == "false")
                    NextPlane();
                break;
            case 6:
                if (PlayerPrefs.GetString("Plane7Available") == "false")
                    NextPlane();
                break;
            case 7:
                if (PlayerPrefs.GetString("Plane8Available") == "false")
                    NextPlane();
                break;
            default:
                break;
        }
        PlayerPlanes[Count].SetActive(true);
        // Stored counting from 1, so index 3 is saved as PlaneType 4.
        PlayerPrefs.SetInt("PlaneType", Count + 1);
    }

    public void PreviousPlane()
    {
        // Mirrors NextPlane in the other direction, wrapping from 0 to the last index before the
        // same skip over locked planes.
        if (Count > 0)
            Count--;
        else
            Count = PlayerPlanes.Length - 1;
        switch (Count)
        {
            case 0:
                if (PlayerPrefs.GetString("Plane1Available") == "false")
                    PreviousPlane();
                break;
            case 1:
                if (PlayerPrefs.GetString("Plane2Available") == "false")
                    PreviousPlane();
                break;
            case 2:
                if (PlayerPrefs.GetString("Plane3Available") == "false")
                    PreviousPlane();
                break;
            case 3:
                if (PlayerPrefs.GetString("Plane4Available") == "false")
                    PreviousPlane();
                break;
            case 4:
                if (PlayerPrefs.GetString("Plane5Available") == "false")
                    PreviousPlane();
                break;
            case 5:
                if (PlayerPrefs.GetString("Plane6Available") == "false")
                    PreviousPlane();
                break;
            case 6:
                if (PlayerPrefs.GetString("Plane7Available") == "false")
                    PreviousPlane();
                break;
            case 7:
                if (PlayerPrefs.GetString("Plane8Available") == "false")
                    PreviousPlane();
                break;
            default:
                break;

        }
        PlayerPlanes[Count].SetActive(true);
        PlayerPrefs.SetInt("PlaneType", Count + 1);
    }

    public void GotoNextScene()
    {
        // Loads by name, so a scene called LevelSelectionScene must be in the build.
        Application.LoadLevel("LevelSelectionScene");
    }

    public void GotoShop()
    {

        // Hides the picker and its planes, then shows the shop panel with its own plane models,
        // which Start had hidden.
        AvailablePlanes.SetActive(false);
        PlaneSelectionPanel.SetActive(false);
        ShoppingPanel.SetActive(true);
        ShopPlanes.SetActive(true);
    }

    public void GoBack()
    {
        // Only swaps panels; Count and PlaneType keep their values.
        MainMenuPanel.SetActive(true);
        PlaneSelectionPanel.SetActive(false);
    }   
}
