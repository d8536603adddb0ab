/*
 * Runs a timed bonus round. CloseToStart2 sets isStart, and CountDounBonus reads it to start the
 * fight and set isTime. Update then counts timer down to MaxTime, raises isTimeEnd and opens the
 * money panel once. CoinWin rises by 3 on each DamagedBonus hit. NextWin adds it to the saved
 * Money, and a rewarded video started from X2MoneyWin adds it again when it finishes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;

public class BonusMenu : MonoBehaviour,IRewardedVideoAdListener 
{
	public GameObject StartPanel;
	public GameObject PanelMoney;
	public GameObject X2BTN;
	public GameObject ImgTimer;
	public GameObject PanelInfo;
	public GameObject PausePanel;
	public static bool isStart=false;
	public static bool isTimeEnd;

	public int myLvl;
	public int mySet;
	public int myLevel;
	public string nextLVL;

	public Text TimeText;
	public Text TextMoneyWin;

	public float timer;
	public float MaxTime;
	public float j;
	public static bool isTime;
	public static int CoinWin;
	public bool End;

	void Start () 
	{
		// Registers this object so that the rewarded video handlers at the end of the class
		// receive Appodeal events.
		Appodeal.setRewardedVideoCallbacks(this);
		End = false;
		isTime = false;
		isTimeEnd = false;
		CoinWin = 0;
		// Clears the start and fight flags of every other mode, because they are static and keep
		// their values across scene loads.
		InvModeUIMenu.isStart = false;
		InvUIMenu.isStart = false;
		MPModeUI.isStart = false;
		UIPlayMode.isStart = false;
		CountDounBonus.Fight =false;
		CountDown.Fight =false;
		CountDownInv.Fight =false;
		CountDownInvMode.Fight =false;
		MPCountDown.Fight = false;
		Time.timeScale = 1;
		ImgTimer.SetActive(false);
		PanelInfo.SetActive(false);
		PausePanel.SetActive(false);
		PanelMoney.SetActive(false);
		X2BTN.SetActive(false);
		if (PlayerPrefs.GetInt ("DShow") == 0)
			StartPanel.SetActive (true);
		else 
			PanelInfo.SetActive(true);

		if (Appodeal.isLoaded (Appodeal.REWARDED_VIDEO)) 
		{
			X2BTN.SetActive(true);
		}

	}

	void Update () 
	{
		if (isTime && !isTimeEnd) 
		{
			timer-= 1*Time.deltaTime;
			TimeText.text =((int) timer).ToString();
			// MaxTime is the value the countdown stops at, not its length. For example, timer 30
			// with MaxTime 0 ends after about 30 seconds.
			if(timer<=MaxTime)
			{
				isTimeEnd = true;
			}
		}
		// Polls every 5 seconds so the double-coins button appears once a rewarded video finishes
		// loading.
		j += 1 * Time.deltaTime;
		if (j >= 5) 
		{
			if (Appodeal.isLoaded (Appodeal.REWARDED_VIDEO)) 
			{
				X2BTN.SetActive(true);
			}
			j=0;
		}

		// End makes OpenMoneyWin run only once, even though isTimeEnd stays true.
		if (!End && isTimeEnd) 
		{
			OpenMoneyWin();
			End = true;
		}
	}

	public void BackToMenu()
	{
		Time.timeScale = 1;
		SceneManager.LoadScene (4);
	}

	public void OpenMoneyWin()
	{
		TextMoneyWin.text = CoinWin.ToString();
		// Saves 3 stars under the set number concatenated with the level number. For example, set
		// 1 and level 2 give the key "12", which ButtonLavelSel reads.
		PlayerPrefs.SetInt(mySet.ToString()+myLevel.ToString(),3);
		PanelMoney.SetActive(true);
		if (Appodeal.isLoaded (Appodeal.REWARDED_VIDEO)) 
		{
			X2BTN.SetActive(true);
		}
	}

	public void X2MoneyWin()
	{
		Appodeal.show (Appodeal.REWARDED_VIDEO);
		PanelMoney.SetActive(false);
	}

	public void NextWin()
	{
		Appodeal.show(Appodeal.INTERSTITIAL);
		// CoinWin is added here; if the rewarded video was watched, onRewardedVideoFinished already
		// added it once, which doubles the payout.
		PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")+CoinWin);
		Time.timeScale=1;
		SceneManager.LoadScene (nextLVL);
	}

	public void Pause()
	{
		PausePanel.SetActive (true);
		Time.timeScale = 0;
	}

	public void Continue()
	{
		Time.timeScale = 1;
		PausePanel.SetActive (false);
	}

	public void DontShow()
	{
		PlayerPrefs.SetInt("DShow",1);
		CloseToStart1 ();
	}
	
	public void CloseToStart1()
	{
		Time.timeScale = 1;
		StartPanel.SetActive(false);
		PanelInfo.SetActive(true);
	}

	public void  CloseToStart2 ()
	{
		// isStart set here is what CountDounBonus waits for before counting down to the fight.
		Camera.main.GetComponent<WinLose> ().GetEnemy ();
		PanelInfo.SetActive(false);
		isStart = true;
		ImgTimer.SetActive(true);
	}
	#region Display Events handlers.
	
	public void onRewardedVideoLoaded() {
		// Called when rewarded video loaded
	}
	
	public void onRewardedVideoFailedToLoad () {
		// Called when rewarded video failed to load
		Debug.Log ("Rewarded Video failed");
	}
	
	public void onRewardedVideoShown() {
	}
	
	public void onRewardedVideoClosed () {
		// Called when rewarded video is closed (regardless viewing status)
	}
	
	public void onRewardedVideoFinished(int amount, string name) {
		// Called when rewarded video is viewed until the end; the extra CoinWin is paid here.
		PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money")+CoinWin);
		Debug.Log("Rewarded Video Reward: " + amount + " " + name);
	}
	#endregion
}
