/*
 * Controls the main menu scene. It switches among the menu, shop, settings, online, exit and name
 * panels, and keeps the settings and player name in PlayerPrefs. Start registers this object for
 * Appodeal rewarded video callbacks, resets the panels and seeds defaults on first run. The ad
 * button appears when a video has loaded, found either by the loaded callback or by a check every
 * ten seconds in Update, and hides once the video is shown. The finished video callback adds coins
 * to the saved "Money" value.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;

public class MainMenu : MonoBehaviour, IRewardedVideoAdListener
{
    public GameObject ShopsPanel;
    public GameObject ShopSkin;
    public GameObject ShopWeapon;
    public GameObject ShopBoosters;
    public GameObject ButtonMainMenuPanel;
    public GameObject SettingsPanel;
    public GameObject JoyTextLeft;
    public GameObject JoyTextRight;
    public GameObject BGMOnBTN;
    public GameObject BGMOffBTN;
    public GameObject SoundFXOnBTN;
    public GameObject SoundFXOffBTN;
    public GameObject ParticleOnBTN;
    public GameObject ParticleOffBTN;
    public GameObject PanelOnlineBTN;
    public GameObject PanelExit;
    public GameObject PanelConnecting;
    public GameObject PanelNoEnternet;
    public GameObject PanelName;
    public GameObject ShowAds;
    public InputField myName;
    public Text[] myNameText;
    public float j;
    // Use this for initialization
    void Start()
    {
        // Until a language is chosen it follows the system language: 0 for Russian, 1 otherwise.
        if (!PlayerPrefs.HasKey("language") && Application.systemLanguage == SystemLanguage.Russian)
        {
            PlayerPrefs.SetInt("language",0);
        }
        else if (!PlayerPrefs.HasKey("language"))
        {
            PlayerPrefs.SetInt("language",1);
        }
        ShowAds.SetActive(false);
        // Registered before any show call, so the onRewardedVideo callbacks reach this object.
        Appodeal.setRewardedVideoCallbacks(this);
        BackMenu();
        PlayerPrefsSet();
        // GetString returns an empty string for a missing key, so this detects the first run,
        // stores a default name and opens the rename panel.
        if(PlayerPrefs.GetString("MyName")==string.Empty)
        {
            PlayerPrefs.SetString("MyName","Player01");
            OpenNameChange();
        }
        // Runs after the default may have been written, so the field always shows the stored name.
        myName.text = PlayerPrefs.GetString("MyName");
        if (Appodeal.isLoaded(Appodeal.REWARDED_VIDEO))
        {
            ShowAds.SetActive(true);
        }
    }
    
    // Update is called once per frame
    void Update()
    {
        // Every 10 seconds the ad button is shown again if a rewarded video has loaded.
        j += 1 * Time.deltaTime;
        if(j>=10)
        {
            if (Appodeal.isLoaded(Appodeal.REWARDED_VIDEO))
            {
                ShowAds.SetActive(true);
            }
            j = 0;
            
        }
        // All name labels are rewritten every frame, so a name saved by SaveMyName shows at once.
        for (int i=0;i<myNameText.Length;i++)
        {
            myNameText[i].text = PlayerPrefs.GetString("MyName");
        }
    }

    public void CloseNoEnternet()
    {
        PanelNoEnternet.SetActive(false);
    }

    /// <summary>
    /// Returns to the button panel with every other panel closed. The skin tab is left active, so
    /// it is the one shown the next time the shops open. It also refreshes the settings buttons.
    /// </summary>
    public void BackMenu()
    {
        ButtonMainMenuPanel.SetActive(true);
        ShopsPanel.SetActive(false);
        ShopSkin.SetActive(true);
        ShopWeapon.SetActive(false);
        ShopBoosters.SetActive(false);
        SettingsPanel.SetActive(false);
        PanelOnlineBTN.SetActive(false);
        PanelExit.SetActive(false);
        PanelConnecting.SetActive(false);
        PanelNoEnternet.SetActive(false);
        PanelName.SetActive(false);
        PlayerPrefsSet();
    }


    /// <summary>
    /// Shows one object of each settings pair from its saved value. A value of 0 shows the On
    /// object, or the left text for "Joy"; any other value shows the Off object, or the right text.
    /// Missing keys read as 0, so by default every setting shows On and the left text shows.
    /// </summary>
    public void PlayerPrefsSet()
    {
        if(PlayerPrefs.GetInt("Joy")==0)
        {
            JoyTextLeft.SetActive(true);
            JoyTextRight.SetActive(false);
        }
        else
        {
            JoyTextLeft.SetActive(false);
            JoyTextRight.SetActive(true);
        }
        if (PlayerPrefs.GetInt("BGM") == 0)
        {
            BGMOnBTN.SetActive(true);
            BGMOffBTN.SetActive(false);
        }
        else
        {
            BGMOnBTN.SetActive(false);
            BGMOffBTN.SetActive(true);
        }
        if (PlayerPrefs.GetInt("SFX") == 0)
        {
            SoundFXOnBTN.SetActive(true);
            SoundFXOffBTN.SetActive(false);
        }
        else
        {
            SoundFXOnBTN.SetActive(false);
            SoundFXOffBTN.SetActive(true);
        }
        if (PlayerPrefs.GetInt("PRT") == 0)
        {
            ParticleOnBTN.SetActive(true);
            ParticleOffBTN.SetActive(false);
        }
        else
        {
            ParticleOnBTN.SetActive(false);
            ParticleOffBTN.SetActive(true);
        }
    }


    /// <summary>
    /// Hides all three shop tabs; each OpenShop method calls this first so that only one tab shows.
    /// </summary>
    public void ResetShop()
    {
        ShopSkin.SetActive(false);
        ShopWeapon.SetActive(false);
        ShopBoosters.SetActive(false);

    }
    public void OpenShops()
    {
        ShopsPanel.SetActive(true);
        ButtonMainMenuPanel.SetActive(false);
    }
    public void OpenSettings()
    {
        SettingsPanel.SetActive(true);
        ButtonMainMenuPanel.SetActive(false);
    }

    /// <summary>
    /// Flips "language" between 0 and 1, and any value other than 0 becomes 0. Nothing on screen is
    /// refreshed here.
    /// </summary>
    public void SetLanguageRus()
    {
        if(PlayerPrefs.GetInt("language")==0)
        {
            PlayerPrefs.SetInt("language", 1);
        }
        else
        {
            PlayerPrefs.SetInt("language",0);
        }
    }

    /// <summary>
    /// Flips "Joy": 1 becomes 0 and any other value becomes 1, then the texts are refreshed.
    /// Starting from 0, the right text shows.
    /// </summary>
    public void SetJoyLeft()
    {
        if(PlayerPrefs.GetInt("Joy")==1)
        {
            PlayerPrefs.SetInt("Joy", 0);
            PlayerPrefsSet();
        }
        else
        {
            PlayerPrefs.SetInt("Joy", 1);
            PlayerPrefsSet();
        }
    }


    /// <summary>
    /// The value is saved before BGM.StartMusic is called, so any read of "BGM" during that call
    /// sees the new setting.
    /// </summary>
    public void BGMOn()
    {
        PlayerPrefs.SetInt("BGM",0);
        PlayerPrefsSet();
        BGM.StartMusic();
    }
    public void BGMOff()
    {
        PlayerPrefs.SetInt("BGM", 1);
        PlayerPrefsSet();
        BGM.StartMusic();
    }
    public void SoundFXOn()
    {
        PlayerPrefs.SetInt("SFX", 0);
        PlayerPrefsSet();
    }
    public void SoundFXOff()
    {
        PlayerPrefs.SetInt("SFX", 1);
        PlayerPrefsSet();
    }
    public void ParticleOn()
    {
        PlayerPrefs.SetInt("PRT", 0);
        PlayerPrefsSet();
    }
    public void ParticleOff()
    {
        PlayerPrefs.SetInt("PRT", 1);
        PlayerPrefsSet();
    }


    public void OpenShopSkin()
    {
        ResetShop();
        ShopSkin.SetActive(true);
    }
    public void OpenShopWeapon()
    {
        ResetShop();
        ShopWeapon.SetActive(true);

    }
    public void OpenShopBoosters()
    {
        ResetShop();
        ShopBoosters.SetActive(true);

    }
    /// <summary>
    /// Opens a store search page on the device through a market link; ADSBTN likewise opens a store
    /// page.
    /// </summary>
    public void MoreGame()
    {
        Application.OpenURL("market://search?q=pub:daltatro");
    }
    public void ADSBTN()
    {
        Application.OpenURL("market://details?id=com.Daltatro.Stick.hero.ninja");
    }
    public void QuitGame()
    {
        PanelExit.SetActive(true);
        ButtonMainMenuPanel.SetActive(false);
    }
    public void QuitYes()
    {
        Application.Quit();
    }
    public void QuitNo()
    {
        BackMenu();
    }
    /// <summary>
    /// Loads scene index 2; P2 loads index 3.
    /// </summary>
    public void P1()
    {
        SceneManager.LoadScene(2);
    }
    public void P2()
    {
        SceneManager.LoadScene(3);
    }

    public void OpenNameChange()
    {
        PanelName.SetActive(true);
    }
    /// <summary>
    /// An empty field falls back to "Player01"; the panel closes either way.
    /// </summary>
    public void SaveMyName()
    {
        if(!string.IsNullOrEmpty(myName.text))
        {
            PlayerPrefs.SetString("MyName",myName.text);
            PanelName.SetActive(false);
        }
        else
        {
            PlayerPrefs.SetString("MyName", "Player01");
            PanelName.SetActive(false);
        }
    }

    /// <summary>
    /// Opens the online panel only when some network is reachable; it does not contact any server.
    /// </summary>
    public void MP()
    {
        
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            PanelNoEnternet.SetActive(true);
        }
        else
        {
           
            PanelOnlineBTN.SetActive(true);
            ButtonMainMenuPanel.SetActive(false);
        }
    }
    public void Dissconect()
    {
        PanelConnecting.SetActive(false);
    }


    /// <summary>
    /// The button is hidden at once, so it cannot be pressed again until another video has loaded.
    /// </summary>
    public void showRewardedVideo()
    {
        Appodeal.show(Appodeal.REWARDED_VIDEO);
        ShowAds.SetActive(false);
    }

    /// <summary>
    /// Adds 100000 to the saved "Money" value directly.
    /// </summary>
    public void SetMoneyBTN()
    {
        PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 100000);
    }

    public void onRewardedVideoLoaded()
    {
        ShowAds.SetActive(true);
    }
    public void onRewardedVideoFailedToLoad()
    {
        Debug.Log("Rewarded Video failed");
    }
    public void onRewardedVideoShown()
    {
        ShowAds.SetActive(false);
    }
    public void onRewardedVideoClosed()
    {
        
    }
    /// <summary>
    /// Coins are granted when the video is watched to the end, 1000 each time.
    /// </summary>
    public void onRewardedVideoFinished(int amount, string name)
    {
        // The amount and name passed in only go to the log.
        PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 1000);
        Debug.Log("Rewarded Video Reward: " + amount + " " + name);
    }
}
