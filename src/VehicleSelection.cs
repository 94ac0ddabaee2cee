/*
 * Runs a vehicle picker and shop in which Prices, IsBought, Vehicles and StatsImg share the index
 * CurrentVehicle. Ownership of vehicles 1 to 4 is loaded from the int keys Truck2Avialable to
 * Truck5Avialable. It is written back on a purchase and when leaving the scene; vehicle 0 is owned
 * from the start. Update switches between the buy controls and the select button each frame, and
 * SelectFunc stores the chosen index as VehicleType.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class VehicleSelection : MonoBehaviour {
	public GameObject[] Vehicles;
	public GameObject[] StatsImg;
	int CurrentVehicle;
	public GameObject ShopFeatures;
	public GameObject LoadingPanel;
	public GameObject selectBtn;
	int[] Prices=new int[5]{0,5000,8000,10000,12000};
	/// <summary>
	/// A value of 1 means owned. Only index 0 is set to 1 in code; the rest come from PlayerPrefs,
	/// where an absent key reads as 0.
	/// </summary>
	int[] IsBought=new int[5]{1,0,0,0,0};
	public Text Price;
	public Text Coins;
	// Use this for initialization
	void Start () {
		IsBought [1] = PlayerPrefs.GetInt ("Truck2Avialable");
		IsBought [2] = PlayerPrefs.GetInt ("Truck3Avialable");
		IsBought [3] = PlayerPrefs.GetInt ("Truck4Avialable");
		IsBought [4] = PlayerPrefs.GetInt ("Truck5Avialable");
		// Stored counting from 0, unlike PlaneType in PlaneSelection, and reset on every Start
		// until SelectFunc runs.
		PlayerPrefs.SetInt("VehicleType",0);
		CurrentVehicle = 0;

		for (int i=0; i < Vehicles.Length; i++) {
			if (i == 0) {
				Vehicles [i].SetActive (true);
				StatsImg [i].SetActive (true);
			}else {
				Vehicles [i].SetActive (false);
				StatsImg [i].SetActive (false);
			}
		}

		Coins.text = PlayerPrefs.GetInt ("EarnedCoins").ToString ();
	}
	// Update is called once per frame
	void Update () {
		// Checked each frame, so after a purchase the controls switch on the next frame with no
		// extra call.
		if (IsBought [CurrentVehicle] == 1) {
			ShopFeatures.SetActive (false);
			selectBtn.SetActive (true);
		}else {
			ShopFeatures.SetActive (true);
			selectBtn.SetActive (false);
			Price.text = Prices [CurrentVehicle].ToString ();
		}
	}

	public void GoToNextScene(){
		PlayerPrefs.SetInt("Truck2Avialable",IsBought[1]);
		PlayerPrefs.SetInt("Truck3Avialable",IsBought[2]);
		PlayerPrefs.SetInt("Truck4Avialable", IsBought[3]);
		PlayerPrefs.SetInt("Truck5Avialable", IsBought[4]);
		PlayerPrefs.Save ();
		// Loads the scene at build index 3.
		SceneManager.LoadScene (3);
	}
	public void showadmob()
	{
		LoadingPanel.SetActive (true);
		StartCoroutine (showAdvert ());
	}
	IEnumerator showAdvert()
	{
		// Waits two seconds while LoadingPanel is shown, then loads the same scene as
		// GoToNextScene.
		yield return new WaitForSeconds (2f);
		SceneManager.LoadScene (3);
	}
	public void GoToPrevScene(){
		PlayerPrefs.SetInt("Truck2Avialable",IsBought[1]);
		PlayerPrefs.SetInt("Truck3Avialable",IsBought[2]);
		PlayerPrefs.SetInt("Truck4Avialable", IsBought[3]);
		PlayerPrefs.SetInt("Truck5Avialable", IsBought[4]);
		PlayerPrefs.Save ();
		Application.LoadLevel (Application.loadedLevel-1);
	}

	public void Next_Vehicle(){
		if (CurrentVehicle < Vehicles.Length - 1) {
			CurrentVehicle++;
		} else {
			CurrentVehicle = 0;
		}

		for (int i=0; i < Vehicles.Length; i++) {
			if (i != CurrentVehicle) {
				Vehicles [i].SetActive (false);
				StatsImg [i].SetActive (false);
			} else {
				Vehicles [i].SetActive (true);
				StatsImg [i].SetActive (true);
			}
		}
		print (CurrentVehicle);

	}

	public void SelectFunc(){
		PlayerPrefs.SetInt("VehicleType",CurrentVehicle);
		PlayerPrefs.Save ();
	}

	public void Prev_Vehicle(){
		if (CurrentVehicle >0) {
			CurrentVehicle--;
		} else {
			CurrentVehicle = Vehicles.Length - 1;
		}
		for (int i=0; i < Vehicles.Length; i++) {
			if (i != CurrentVehicle) {
				Vehicles [i].SetActive (false);
				StatsImg [i].SetActive (false);
			} else {
				Vehicles [i].SetActive (true);
				StatsImg [i].SetActive (true);
			}
		}
		print (CurrentVehicle);
	}

	public void BuyThisItem(){
		// Unlike ShoppingPanelScript, a balance equal to the price is enough: 5000 coins buys
		// vehicle 1 and leaves 0.
		if (Prices [CurrentVehicle] <= PlayerPrefs.GetInt ("EarnedCoins")) {
			IsBought [CurrentVehicle] = 1;
			PlayerPrefs.SetInt ("EarnedCoins", PlayerPrefs.GetInt ("EarnedCoins") - Prices [CurrentVehicle]);
			Coins.text = PlayerPrefs.GetInt ("EarnedCoins").ToString ();
			PlayerPrefs.SetInt("Truck2Avialable",IsBought[1]);
			PlayerPrefs.SetInt("Truck3Avialable",IsBought[2]);
			PlayerPrefs.SetInt("Truck4Avialable", IsBought[3]);
			PlayerPrefs.SetInt("Truck5Avialable", IsBought[4]);
			PlayerPrefs.Save ();
		}
		else{
			// When coins are short the purchase is refused, the message is logged, and a fixed
			// string is passed to CallAndroidUtil.
			Debug.Log("金币不足");
			CallAndroidUtil.GetInstance.CallAndroid("JinBiBuZu");
		}

	}
	/// <summary>
	/// Clears the coins and the ownership held in memory. The Truck keys keep their old values
	/// until GoToNextScene, GoToPrevScene or a purchase writes IsBought back.
	/// </summary>
	public void ResetAll(){
		PlayerPrefs.SetInt ("EarnedCoins", 0);
		Coins.text = PlayerPrefs.GetInt ("EarnedCoins").ToString ();
		IsBought[1] = 0;
		IsBought[2] = 0;
		IsBought[3] = 0;
		IsBought[4] = 0;
		PlayerPrefs.Save ();
	}

	public void GetFreeCoins(){
		// Sets the balance to 10000 rather than adding to it.
		PlayerPrefs.SetInt ("EarnedCoins", 10000);
		Coins.text = PlayerPrefs.GetInt ("EarnedCoins").ToString ();
		PlayerPrefs.Save ();
	}
}
