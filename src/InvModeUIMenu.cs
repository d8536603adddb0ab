/*
 * Runs the UI of the endless mode scene. On load it clears the start and fight flags of every
 * mode, shows only the weapon and booster buttons whose saved counts say they are owned, and opens
 * the start panel. Buttons then hide themselves as they are used and set static flags that other
 * scripts read. WinLose is static so PlayerHealth can call it without a reference, but it uses
 * PanelLoseS and CountAIText2, which Start copies from the inspector fields, so Start must have
 * run first. The kill count in CountAIDes is shown each frame and saved as a best score on loss.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityStandardAssets.ImageEffects;

public class InvModeUIMenu : MonoBehaviour
{
    public GameObject StartPanel;
    public GameObject ImgTimer;
    public GameObject PausePanel;
    public GameObject PanelLose;
    /// <summary>
    /// Static copy of PanelLose, filled in Start, so the static WinLose can reach it.
    /// </summary>
    public static GameObject PanelLoseS = null;
    public GameObject[] Boosters;
    public GameObject[] Weapons;
    public static bool isStart = false;
    public static bool isBooster = false;
    /// <summary>
    /// Enemies destroyed this run; it is reset to 0 in Start and written as the score on loss.
    /// </summary>
    public static int CountAIDes = 0;
    /// <summary>
    /// Chosen weapon number, 1 to 6 as set by Weapon1 to Weapon6, or 0 when none was picked.
    /// </summary>
    public static int SetWeapon = 0;
    public Text CountAIText;
    public Text CountAIText22;
    public static Text CountAIText2;
    // Use this for initialization
    void Start ()
    {
        // Statics outlive a scene load, so each value left from a previous run must be cleared
        // here.
        CountAIDes = 0;
        CountDounBonus.Fight = false;
        CountDown.Fight = false;
        CountDownInv.Fight = false;
        CountDownInvMode.Fight = false;
        MPCountDown.Fight = false;
        CountAIText2 = CountAIText22;
        PanelLoseS = PanelLose;
        // Every button is hidden first, and the checks below show only those with a saved count
        // above zero. Each array needs at least six entries.
        for (int i=0;i<Boosters.Length;i++)
        {
            Boosters[i].SetActive(false);
        }
        for (int i = 0; i < Weapons.Length; i++)
        {
            Weapons[i].SetActive(false);
        }
        if(PlayerPrefs.GetInt("stick")>0)
        {
            Weapons[0].SetActive(true);
        }
        if (PlayerPrefs.GetInt("knife") > 0)
        {
            Weapons[1].SetActive(true);
        }
        if (PlayerPrefs.GetInt("hammer") > 0)
        {
            Weapons[2].SetActive(true);
        }
        if (PlayerPrefs.GetInt("duals") > 0)
        {
            Weapons[3].SetActive(true);
        }
        if (PlayerPrefs.GetInt("gun") > 0)
        {
            Weapons[4].SetActive(true);
        }
        if (PlayerPrefs.GetInt("lasers") > 0)
        {
            Weapons[5].SetActive(true);
        }
        if (PlayerPrefs.GetInt("shield") > 0)
        {
            Boosters[0].SetActive(true);
        }
        if (PlayerPrefs.GetInt("force") > 0)
        {
            Boosters[1].SetActive(true);
        }
        if (PlayerPrefs.GetInt("speed") > 0)
        {
            Boosters[2].SetActive(true);
        }
        if (PlayerPrefs.GetInt("health") > 0)
        {
            Boosters[3].SetActive(true);
        }
        if (PlayerPrefs.GetInt("dead") > 0)
        {
            Boosters[4].SetActive(true);
            Debug.Log(PlayerPrefs.GetInt("dead"));
        }
        // Unlike the checks above, this one shows the button for any nonzero value, negative
        // included.
        if (PlayerPrefs.GetInt("invulnerability")!=0)
        {
            Boosters[5].SetActive(true);
        }
        isBooster = false;
        isStart = false;
        UIPlayMode.isStart = false;
        UIPlayMode.SetWeapon = 0;
        InvUIMenu.isStart = false;
        MPModeUI.isStart = false;
        BonusMenu.isStart = false;
        // Time scale carries across scenes, so it is set back to normal speed here.
        Time.timeScale = 1;
        StartPanel.SetActive(true);
        ImgTimer.SetActive(false);
        PausePanel.SetActive(false);
        PanelLose.SetActive(false);
    }
    /// <summary>
    /// Shows the loss panel and saves the score once PlayerHealth.Health is zero or below; play
    /// slows to 0.4 speed rather than stopping. The best score under "InvScore" is only ever
    /// raised: with 12 kills and a stored 8 it becomes 12, and with 5 kills it stays 8.
    /// PlayerHealth calls this every physics step while health stays at zero, so the panel text and
    /// the check repeat.
    /// </summary>
    public static void WinLose()
    {
        if(PlayerHealth.Health<=0)
        {
            Time.timeScale = 0.4f;
            PanelLoseS.SetActive(true);
            CountAIText2.text = "(Score:" + CountAIDes.ToString() + ")";
            if (PlayerPrefs.GetInt("InvScore")<CountAIDes)
            {
                PlayerPrefs.SetInt("InvScore",CountAIDes);
            }
        }
    }
    // Update is called once per frame
    void Update ()
    {
        // Refreshed every frame, so kills counted elsewhere show without a callback.
        CountAIText.text = CountAIDes.ToString();
    }
    public void BackToMenu()
    {
        Time.timeScale = 1;
        // Loads scene index 1 in the build list; time scale is reset first because it carries
        // over.
        SceneManager.LoadScene(1);
    }
    public void Pause()
    {
        PausePanel.SetActive(true);
        Time.timeScale = 0;
    }
    public void Continue()
    {
        Time.timeScale = 1;
        PausePanel.SetActive(false);
    }
    public void Restart()
    {
        PanelLose.SetActive(false);
        Time.timeScale = 1;
        Application.LoadLevel("InvMode");
    }
    /// <summary>
    /// Hides the start panel, sets isStart and shows ImgTimer; time scale is set to 1 so play runs
    /// even if the game was paused before.
    /// </summary>
    public void CloseToStart1()
    {
        Time.timeScale = 1;
        StartPanel.SetActive(false);
        isStart = true;
        ImgTimer.SetActive(true);
    }





    /// <summary>
    /// Each booster button hides itself, so it can be used once per run, and sets isBooster; none
    /// of them changes the saved counts here.
    /// </summary>
    public void Booster1()
    {
        Boosters[0].SetActive(false);
        isBooster = true;
    }
    public void Booster2()
    {
        Boosters[1].SetActive(false);
        isBooster = true;

    }
    public void Booster3()
    {
        Boosters[2].SetActive(false);
        isBooster = true;

    }
    public void Booster4()
    {
        Boosters[3].SetActive(false);
        isBooster = true;

    }
    public void Booster5()
    {
        Boosters[4].SetActive(false);
        isBooster = true;

    }
    public void Booster6()
    {
        Boosters[5].SetActive(false);
        isBooster = true;

    }





    /// <summary>
    /// Weapon buttons do the same as boosters and also set WeaponLVL.isActive. The weapon number
    /// they record is one more than the button's index in Weapons.
    /// </summary>
    public void Weapon1()
    {
        Weapons[0].SetActive(false);
        isBooster = true;
        SetWeapon = 1;
        WeaponLVL.isActive = true;
    }
    public void Weapon2()
    {
        Weapons[1].SetActive(false);
        isBooster = true;
        SetWeapon = 2;
        WeaponLVL.isActive = true;
    }
    public void Weapon3()
    {
        Weapons[2].SetActive(false);
        isBooster = true;
        SetWeapon = 3;
        WeaponLVL.isActive = true;
    }
    public void Weapon4()
    {
        Weapons[3].SetActive(false);
        isBooster = true;
        SetWeapon = 4;
        WeaponLVL.isActive = true;
    }
    public void Weapon5()
    {
        Weapons[4].SetActive(false);
        isBooster = true;
        SetWeapon = 5;
        WeaponLVL.isActive = true;
    }
    public void Weapon6()
    {
        Weapons[5].SetActive(false);
        isBooster = true;
        SetWeapon = 6;
        WeaponLVL.isActive = true;
    }
}
