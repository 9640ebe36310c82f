/*
 * Plays an interstitial or video ad on the loading screen. Once game time reaches six seconds, it
 * moves on to the player menu if FirstUse is unset, or to the main menu otherwise, storing a
 * default difficulty first.
 */
using UnityEngine;
using ChartboostSDK;

public class Loading : MonoBehaviour {

    public int adInt;

	// Use this for initialization
	void Start () {

        Chartboost.cacheInterstitial(CBLocation.Default);
        // The integer Random.Range excludes its upper bound, so adInt is 0, 1 or 2, and the even
        // test picks Chartboost two times in three.
        adInt = Random.Range(0, 3);
        if (adInt % 2 == 0)
        {
            Chartboost.showInterstitial(CBLocation.Default);
        }
        else
        {
            AdColony.Configure("2.2", "YOUR_ADCOLONY_APP_ID", "YOUR_ADCOLONY_ZONE_ID");
            AdColony.ShowVideoAd("YOUR_ADCOLONY_ZONE_ID");
        }
	
	}
	
	// Update is called once per frame
	void Update () {

		if (Time.time >= 6) 
		{
            // This script never writes FirstUse, so while it is unset each launch sets Difficulty
            // to 1 and opens MenuPlayer.
            if (!PlayerPrefs.HasKey("FirstUse"))
            {
                PlayerPrefs.SetInt("Difficulty", 1);
                Application.LoadLevel("MenuPlayer");
            }
            else
            {
                if (!PlayerPrefs.HasKey("Difficulty"))
                {
                    PlayerPrefs.SetInt("Difficulty", 2);
                }
                Application.LoadLevel("MenuMain");
            }

		}
	
	}
}
