/*
 * Runs the in-level UI. Start copies inspector values into statics and shows a button for each
 * weapon or booster with a positive stored count. It also clears other modes' start and fight
 * flags and opens either the intro panel or the info panel. CloseToStart2 sets isStart, which lets
 * the camera's WinLose component detect victory and call the static WinLose; that opens the lose
 * or money panel and records stars. Pressing a booster or weapon button sets isBooster, which
 * costs a star. Leaving a won level through BackToMenuWin or NextWin adds SetMoneyWinS to "Money".
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;
using UnityEngine.UI;


public class UIPlayMode : MonoBehaviour, IRewardedVideoAdListener
{
	public GameObject StartPanel, PanelMoney, X2BTN, ImgTimer, PanelInfo, PausePanel, PanelWin, PanelLose, ok1, ok2, ok3;
	/// <summary>
	/// Static copies of panels, filled in Start, so the static WinLose, which has no instance, can
	/// show them.
	/// </summary>
	public static GameObject PanelWinS = null, PanelLoseS = null, PanelMoneyS = null;
	public GameObject[] Boosters, Weapons;
	/// <summary>
	/// isBooster is set by all twelve booster and weapon buttons and lowers the star result; isWin
	/// is set by the camera's WinLose component.
	/// </summary>
	public static bool isStart = false, isWin = false, isBooster=false;
	public int myLvl, mySet, myLevel,SetMoneyWin;
	/// <summary>
	/// SetWeapon holds the 1-based weapon number that WeaponLVL reads while WeaponLVL.isActive is
	/// true.
	/// </summary>
	public static int mySetS, myLevelS, SetWeapon;
	public string nextLVL;
	public Text TimeText, TextMoneyWin;
	public float timer, j;
	/// <summary>
	/// isTime enables the on-screen timer in Update; the WinLose component clears it on victory.
	/// </summary>
	public static bool isTime = false;
	public static int SetMoneyWinS;

	void Start ()
	{
		// Registers this object so that onRewardedVideoFinished receives the ad reward callback.
		Appodeal.setRewardedVideoCallbacks (this);
		TextMoneyWin.text = SetMoneyWin.ToString ();
		isTime = false;
		timer = 0;
		// Statics are filled before any panel can open, because the static WinLose reads them.
		SetMoneyWinS = SetMoneyWin;
		PanelLoseS = PanelLose;
		PanelMoneyS = PanelMoney;
		PanelWinS = PanelWin;
		myLevelS = myLevel;
		mySetS = mySet;
		// Hide everything first so only items with a stored count reappear; Weapons and Boosters
		// need at least six entries each for the index lookups below.
		for (int i = 0; i < Boosters.Length; i++) {
			Boosters [i].SetActive (false);
		}
		for (int i = 0; i < Weapons.Length; i++) {
			Weapons [i].SetActive (false);
		}
		if (PlayerPrefs.GetInt ("stick") > 0) {
			Weapons [0].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("knife") > 0) {
			Weapons [1].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("hammer") > 0) {
			Weapons [2].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("duals") > 0) {
			Weapons [3].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("gun") > 0) {
			Weapons [4].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("lasers") > 0) {
			Weapons [5].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("shield") > 0) {
			Boosters [0].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("force") > 0) {
			Boosters [1].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("speed") > 0) {
			Boosters [2].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("health") > 0) {
			Boosters [3].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("dead") > 0) {
			Boosters [4].SetActive (true);
			Debug.Log (PlayerPrefs.GetInt ("dead"));
		}
		// Unlike the other keys, any nonzero value here shows the booster, including a negative
		// one.
		if (PlayerPrefs.GetInt ("invulnerability") != 0) {
			Boosters [5].SetActive (true);
		}
		// Statics survive scene loads, so these resets keep a previous level's win, booster use or
		// fight flags from carrying into this one.
		isBooster = false;
		isStart = false;
		InvModeUIMenu.isStart = false;
		InvModeUIMenu.SetWeapon = 0;
		InvUIMenu.isStart = false;
		MPModeUI.isStart = false;
		BonusMenu.isStart = false;
		CountDounBonus.Fight = false;
		CountDown.Fight = false;
		CountDownInv.Fight = false;
		CountDownInvMode.Fight = false;
		MPCountDown.Fight = false;
		isWin = false;
		// Restores normal speed, since WinLose and Pause change timeScale before the scene is
		// left.
		Time.timeScale = 1;
		ok1.SetActive (false);
		ok2.SetActive (false);
		ok3.SetActive (false);
		ImgTimer.SetActive (false);
		PanelInfo.SetActive (false);
		PausePanel.SetActive (false);
		PanelWin.SetActive (false);
		PanelLose.SetActive (false);
		PanelMoney.SetActive (false);
		X2BTN.SetActive (false);

		// DShow reads 0 until DontShow stores 1; after that the intro panel is skipped and the
		// info panel opens directly.
		if (PlayerPrefs.GetInt ("DShow") == 0) {
			StartPanel.SetActive (true);
		} else {
			PanelInfo.SetActive (true);
		}
		// The double-reward button appears only if a rewarded video is already loaded; Update
		// checks again every five seconds.
		if (Appodeal.isLoaded (Appodeal.REWARDED_VIDEO)) {
				X2BTN.SetActive (true);
		}
	}

	/// <summary>
	/// Called when the fight ends. Stars are stored under key mySet+myLevel: 1 for any win, 2 if no
	/// booster or weapon was used or health stayed above 25, 3 if both. Example: set 2, level 3, no
	/// boosters, health 40 gives key "23" = 3. A better earlier result is kept.
	/// </summary>
	public static void WinLose ()
	{
		if (PlayerHealth.Health <= 0) {
			// Slows the scene to 0.4 behind the panel; each exit button sets timeScale back to 1.
			Time.timeScale = 0.4f;
			PanelLoseS.SetActive (true);
		}
		if (isWin) {
			Time.timeScale = 0.4f;
			PanelMoneyS.SetActive (true);
			// best is read before any write so the earlier result can be restored; a key never
			// written reads as 0.
			int best = PlayerPrefs.GetInt (mySetS.ToString () + myLevelS.ToString ());
			PlayerPrefs.SetInt (mySetS.ToString () + myLevelS.ToString (), 1);
			// Also stores 1 under the level number alone, separately from the set-plus-level star
			// key.
			PlayerPrefs.SetInt (myLevelS.ToString (), 1);
			if (isBooster == false) {
			  
				PlayerPrefs.SetInt (myLevelS.ToString (), 1);
				PlayerPrefs.SetInt (mySetS.ToString () + myLevelS.ToString (), 2);
			   
			}
			if (PlayerHealth.Health > 25) {
			 
				PlayerPrefs.SetInt (myLevelS.ToString (), 1);
				PlayerPrefs.SetInt (mySetS.ToString () + myLevelS.ToString (), 2);
			 
			}
			if (isBooster == false && PlayerHealth.Health > 25) {
			  
				PlayerPrefs.SetInt (mySetS.ToString () + myLevelS.ToString (), 3);

			}
			if (best > PlayerPrefs.GetInt (mySetS.ToString () + myLevelS.ToString ())) {
				PlayerPrefs.SetInt (mySetS.ToString () + myLevelS.ToString (), best);
			}
	}
	}

	void Update ()
	{
		if (isWin) {
			
			// These ticks follow the star rules in WinLose: ok1 for the win, ok2 without boosters,
			// ok3 for health above 25.
			ok1.SetActive (true);

			if (isBooster == false) {
				ok2.SetActive (true);
			}
			if (PlayerHealth.Health > 25) {
				ok3.SetActive (true);
			}
		}
		if (isTime) {
			timer += 1 * Time.deltaTime;
			// The cast truncates, so 4.9 seconds displays as 4.
			TimeText.text = ((int)timer).ToString ();
		}

		// j uses scaled time, so the ad check stops while paused at timeScale 0 and takes 12.5
		// real seconds at 0.4.
		j += 1 * Time.deltaTime;
		if (j >= 5) {
			
			if (Appodeal.isLoaded (Appodeal.REWARDED_VIDEO)) {
				X2BTN.SetActive (true);
			
			}
			j = 0;
		}
	}

	public void BackToMenu ()
	{
		Time.timeScale = 1;
		// The scene at build index 4 is the target of each menu exit in this class.
		SceneManager.LoadScene (4);
	}

	// Open X2 Menu
	public void OpenMoneyWin ()
	{
		PanelMoney.SetActive (true);
		if (Appodeal.isLoaded (Appodeal.REWARDED_VIDEO)) {
				X2BTN.SetActive (true);
		}
	}

	public void X2MoneyWin ()
	{

		
		// Coins are added in onRewardedVideoFinished; the base amount is added again on leaving, so a
		// watched video doubles the total.
		Appodeal.show (Appodeal.REWARDED_VIDEO);

		// The win panel opens at once, without waiting for the video callback.
		PanelMoney.SetActive (false);
		PanelWinS.SetActive (true);
	}
	public void CloseMoney ()
	{
		PanelMoney.SetActive (false);
		PanelWinS.SetActive (true);
	}
	public void BackToMenuWin ()
	{
		Appodeal.show (Appodeal.INTERSTITIAL);
		// Adds the base reward; after a finished video, a base of 50 totals 100.
		PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + SetMoneyWinS);
		Time.timeScale = 1;
		SceneManager.LoadScene (4);
	}

	public void NextWin ()
	{	
		Appodeal.show (Appodeal.INTERSTITIAL);
		PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + SetMoneyWinS);
		Time.timeScale = 1;
		SceneManager.LoadScene (nextLVL);
	}

	public void BackToMenuLose ()
	{
		Appodeal.show (Appodeal.INTERSTITIAL);
		Time.timeScale = 1;
		SceneManager.LoadScene (4);
	}

	public void RestartLose ()
	{
		Appodeal.show (Appodeal.INTERSTITIAL);
		PanelLose.SetActive (false);
		Time.timeScale = 1;
		// Reloads this level by build index myLvl, while Next and NextWin load by the name in
		// nextLVL.
		Application.LoadLevel (myLvl);
	}

	public void Pause ()
	{
		PausePanel.SetActive (true);
		// A timeScale of 0 freezes physics and deltaTime-based timers until Continue or Restart
		// sets it back to 1.
		Time.timeScale = 0;
	}

	public void Continue ()
	{
		Time.timeScale = 1;
		PausePanel.SetActive (false);
	}

	public void Restart ()
	{
		PausePanel.SetActive (false);
		Time.timeScale = 1;
		Application.LoadLevel (myLvl);
	}

	public void Next ()
	{
		Time.timeScale = 1;
		SceneManager.LoadScene (nextLVL);
	}

	public void DontShow ()
	{
		// Stores the choice so that Start skips StartPanel on later loads.
		PlayerPrefs.SetInt ("DShow", 1);
		CloseToStart1 ();
	}
	public void CloseToStart1 ()
	{
		Time.timeScale = 1;
		StartPanel.SetActive (false);
		PanelInfo.SetActive (true);
	}

	public void CloseToLVL ()
	{
		SceneManager.LoadScene (4);
	}

	public void CloseToStart2 ()
	{
		// Collects the enemies before isStart is set, because WinLose compares its dead count
		// against this list once isStart is true.
		Camera.main.GetComponent<WinLose> ().GetEnemy ();
		PanelInfo.SetActive (false);
		isStart = true;
		ImgTimer.SetActive (true);
	}
	// Booster
	public void Booster1 ()
	{
		// Each booster button hides itself and marks the run as assisted.
		Boosters [0].SetActive (false);
		isBooster = true;
	}

	public void Booster2 ()
	{
		Boosters [1].SetActive (false);
		isBooster = true;
	}

	public void Booster3 ()
	{
		Boosters [2].SetActive (false);
		isBooster = true;
	}

	public void Booster4 ()
	{
		Boosters [3].SetActive (false);
		isBooster = true;
	}

	public void Booster5 ()
	{
		Boosters [4].SetActive (false);
		isBooster = true;
	}

	public void Booster6 ()
	{
		Boosters [5].SetActive (false);
		isBooster = true;
	}
	// Weapon
	public void Weapon1 ()
	{
		// Weapon buttons also set SetWeapon and WeaponLVL.isActive; WeaponLVL then equips the
		// weapon and subtracts one from its stored count.
		Weapons [0].SetActive (false);
		isBooster = true;
		SetWeapon = 1;
		WeaponLVL.isActive = true;
	}

	public void Weapon2 ()
	{
		Weapons [1].SetActive (false);
		isBooster = true;
		SetWeapon = 2;
		WeaponLVL.isActive = true;
	}

	public void Weapon3 ()
	{
		Weapons [2].SetActive (false);
		isBooster = true;
		SetWeapon = 3;
		WeaponLVL.isActive = true;
	}

	public void Weapon4 ()
	{
		Weapons [3].SetActive (false);
		isBooster = true;
		SetWeapon = 4;
		WeaponLVL.isActive = true;
	}

	public void Weapon5 ()
	{
		Weapons [4].SetActive (false);
		isBooster = true;
		SetWeapon = 5;
		WeaponLVL.isActive = true;
	}

	public void Weapon6 ()
	{
		Weapons [5].SetActive (false);
		isBooster = true;
		SetWeapon = 6;
		WeaponLVL.isActive = true;
	}


	public void onRewardedVideoLoaded()
	{
		
	}

	public void onRewardedVideoFailedToLoad()
	{
		
		Debug.Log ("Rewarded Video failed");
	}

	public void onRewardedVideoShown()
	{
	}

	public void onRewardedVideoClosed()
	{
		
	}

	public void onRewardedVideoFinished(int amount, string name)
	{
		// Rewards SetMoneyWin whatever amount the SDK reports; that amount is only logged.
		PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + SetMoneyWin);

		Debug.Log ("Rewarded Video Reward: " + amount + " " + name);
	}
}
