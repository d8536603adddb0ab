/*
 * Starts a Google Analytics session that logs the main menu screen, then turns off Appodeal's
 * location permission check and initializes Appodeal with appKey for interstitial and rewarded
 * video ads.
 */
using UnityEngine;

public class Ads : MonoBehaviour 
{
	public GoogleAnalyticsV3 componentAnalitycs;

	public string appKey = "YOUR_APPODEAL_APP_KEY";

	void Start () 
	{
		componentAnalitycs = FindObjectOfType<GoogleAnalyticsV3>();
		componentAnalitycs.StartSession();
		componentAnalitycs.LogScreen ("Main Menu");
		AppodealAds.Unity.Api.Appodeal.disableLocationPermissionCheck();
		AppodealAds.Unity.Api.Appodeal.initialize(appKey, AppodealAds.Unity.Api.Appodeal.INTERSTITIAL | AppodealAds.Unity.Api.Appodeal.REWARDED_VIDEO);
	}

}
