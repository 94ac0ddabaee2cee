/*
 * On Start, adds ten coins per GamePlayController.Chances to the saved EarnedCoins total.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class StarsAndRewards : MonoBehaviour {

    public GameObject[] Stars;
    public Text TotalCoins;

    // Use this for initialization
    void Start() {
        // A missing key reads as 0; with 3 chances this adds 30.
        PlayerPrefs.SetInt("EarnedCoins", PlayerPrefs.GetInt("EarnedCoins") + 10 * GamePlayController.Chances);
        PlayerPrefs.Save();
    }
}
