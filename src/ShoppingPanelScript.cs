/*
 * Shows the shop's list of planes with prices and sells them for the coin balance kept in
 * PlayerPrefs under EarnedItems. Count indexes both PricesPlane and PlaneSelection.PlaneNames, so
 * the two arrays must stay the same length. A purchase writes the Plane(i+1)Available key and
 * raises the PlanesBought count, and PlaneSelection reads both.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShoppingPanelScript : MonoBehaviour {


    //Variables -----------------
    public GameObject ShopButton;
    public Text EarnedCoins;


    /// <summary>
    /// Index 0 costs 0, matching the first plane that PlaneSelection unlocks on every Start.
    /// </summary>
    private int[] PricesPlane = { 0,100,200,250,300,350,400,500 };
    public Text PriceTag;
    public Text PlaneNameLabel;
    private int Count;

    void Start()
    {
        // Starting at -1 makes the NextPlane call land on index 0 and fill both labels through
        // ShowPlane.
        Count = -1;
        NextPlane();

        EarnedCoins.text = " : " + PlayerPrefs.GetInt("EarnedItems").ToString();

    }
    void Update()
    {
    }

    /// <summary>
    /// Steps to the next of the eight planes and wraps to the first, as PlaneSelection does.
    /// </summary>
    public void NextPlane()
    {
        if (Count < PricesPlane.Length - 1)
            Count++;
        else
            Count = 0;
        ShowPlane();
    }

    public void PreviousPlane()
    {
        if (Count > 0)
            Count--;
        else
            Count = PricesPlane.Length - 1;
        ShowPlane();
    }

    private void ShowPlane()
    {
        PlaneNameLabel.text = PlaneSelection.PlaneNames[Count];
        PriceTag.text = PricesPlane[Count].ToString();
    }


    public void BuythisPlane()
    {
        // The balance must be strictly above the price. With 200 coins the plane at index 2 (price
        // 200) is refused; with 201 it is bought and 1 coin is left.
        if (PlayerPrefs.GetInt("EarnedItems") > PricesPlane[Count])
        {

            switch (Count)
            {
                case 0:
                    PlayerPrefs.SetString("Plane1Available", "true");
                    break;
                case 1:
                    PlayerPrefs.SetString("Plane2Available", "true");
                    break;
                case 2:
                    PlayerPrefs.SetString("Plane3Available", "true");
                    break;
                case 3:
                    PlayerPrefs.SetString("Plane4Available", "true");
                    break;
                case 4:
                    PlayerPrefs.SetString("Plane5Available", "true");
                    break;
                case 5:
                    PlayerPrefs.SetString("Plane6Available", "true");
                    break;
                case 6:
                    PlayerPrefs.SetString("Plane7Available", "true");
                    break;
                case 7:
                    PlayerPrefs.SetString("Plane8Available", "true");
                    break;
                default:
                    break;
            }


            // PlaneSelection reads this count to show its change button and to hide its shop
            // button.
            PlayerPrefs.SetInt("PlanesBought", PlayerPrefs.GetInt("PlanesBought") + 1);
            PlayerPrefs.SetInt("EarnedItems", PlayerPrefs.GetInt("EarnedItems") - PricesPlane[Count]);

            EarnedCoins.text = " : " + PlayerPrefs.GetInt("EarnedItems").ToString();
            // Writes the prefs to disk right after the purchase.
            PlayerPrefs.Save();
        }
    }

}
