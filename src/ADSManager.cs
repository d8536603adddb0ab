/*
 * Shows a loaded interstitial, or else cycles through the banner objects with the position kept in
 * PlayerPrefs "Baner". ShowIn is static and reads the copy that Start stores in BanerS, so Start
 * must run first.
 */
using UnityEngine;

public class ADSManager : MonoBehaviour 
{
	
	public GameObject[] Baner;
	public static GameObject[] BanerS;

	void Start () 
	{
		BanerS=Baner;
		Reset ();
	}

	/// <summary>
	/// With three banners, successive calls show banners 0, 1 and 2, then one call only resets the
	/// index to 0 without showing anything.
	/// </summary>
	public static void ShowIn()
	{
		if (AppodealAds.Unity.Api.Appodeal.isLoaded (AppodealAds.Unity.Api.Appodeal.INTERSTITIAL)) {
			AppodealAds.Unity.Api.Appodeal.show (AppodealAds.Unity.Api.Appodeal.INTERSTITIAL);
		}
		else if (PlayerPrefs.GetInt ("Baner") < BanerS.Length) {
			BanerS [PlayerPrefs.GetInt ("Baner")].SetActive (true);
			PlayerPrefs.SetInt ("Baner", PlayerPrefs.GetInt ("Baner") + 1);
		}
			 else 
			PlayerPrefs.SetInt ("Baner", 0);
	}

	public void  Reset()
	{
		for (int i = 0; i < BanerS.Length; i++) 
		{
			BanerS [i].SetActive (false);
		}
	}

	public void BanerSOpen ()
	{
		Reset ();
		Application.OpenURL("market://search?q=pub:daltatro");		
	}

}
