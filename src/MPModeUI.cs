/*
 * Drives the two player match scene. Start clears every mode's flags and picks a random opponent
 * name, and PanelReadyF sets isStart for MPCountDown. Update reacts to the static Win and nameB
 * flags, which are set from outside and cleared here after one use. Spawner.PlayerCount decides
 * which side the local player holds, and so both the name labels and the winner. The scene is left
 * for scene 1 with an interstitial ad whenever the device has no network.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityStandardAssets.ImageEffects;
using AppodealAds.Unity.Api;

public class MPModeUI : MonoBehaviour
{
    public GameObject PanelReady;
    public GameObject PanelPause;
    public GameObject PanelWin;
    public GameObject ImgTimer;
    public Text TimeText;
    public Text Winer;
    public float timer;
    public static bool isStart = false;
    public static bool isTime = false;
    public Text Name1,Name2,WinM;
    public string[] Names;
    public static bool Win = false;
    public static bool nameB = false;
    public int NameCount;

    // Use this for initialization
    void Start()
    {
        isTime = false;
        Win = false;
        nameB = false;
        timer = 0;
        // The integer range excludes 120, so the result is 0 to 119 and Names needs at least 120
        // entries.
        NameCount = UnityEngine.Random.Range(0, 120);
        CountDounBonus.Fight = false;
        CountDown.Fight = false;
        CountDownInv.Fight = false;
        CountDownInvMode.Fight = false;
        MPCountDown.Fight = false;
        WinM.gameObject.SetActive(false);
        InvModeUIMenu.isStart = false;
        InvUIMenu.isStart = false;
        UIPlayMode.isStart = false;
        BonusMenu.isStart = false;
        isStart = false;
        ImgTimer.SetActive(false);
        PanelReady.SetActive(true);
        PanelPause.SetActive(false);
        PanelWin.SetActive(false);
        Time.timeScale = 1;
    }
    // Update is called once per frame
    void Update()
    {
        // Clearing the flag after handling it fills the result panel once per signal rather than
        // every frame.
        if (Win)
        {
            WinLoseF();
            Win = false;
        }
        if (nameB)
        {
            // With PlayerCount 0 the local name goes on Name1 and the opponent on Name2; otherwise
            // the sides swap.
            if (Spawner.PlayerCount == 0)
            {
                Name1.text = PlayerPrefs.GetString("MyName");
                Name2.text = Names[NameCount];
            }
            else
            {
                Name2.text = PlayerPrefs.GetString("MyName");
                Name1.text = Names[NameCount];
            }
            nameB = false;
        }
        // Checked every frame, so losing the network at any point ends the match.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            Disconnect();
        }
    }

    public void PanelReadyF()
    {
        PanelReady.SetActive(false);
        isStart = true;
        ImgTimer.SetActive(true);
    }
    public void Continue()
    {
        Time.timeScale = 1;
        PanelPause.SetActive(false);
    }

    public void Disconnect()
    {
        // Shows an ad before returning to the main menu scene; a pause is undone first.
        Time.timeScale = 1;
        Appodeal.show(Appodeal.INTERSTITIAL);
        SceneManager.LoadScene(1);
    }

    public void PauseBTN()
    {
        
        PanelPause.SetActive(true);
        Time.timeScale = 0;
    }

    /// <summary>
    /// Shows the result panel and picks the winner from P1.Health and P2.Health. With PlayerCount 0
    /// the local player holds the P1 side, so P2.Health at zero or below names them winner, adds
    /// 500 to "Money" and shows WinM; otherwise the mapping is reversed. Both checks run in turn,
    /// so if both healths are at zero the second one decides the text and whether the 500 is added.
    /// </summary>
    public void WinLoseF()
    {
        PanelWin.SetActive(true);
        if(Spawner.PlayerCount==0)
        {
            if (P1.Health <= 0)
            {
                Winer.text = Names[NameCount];
                WinM.gameObject.SetActive(false);
            }
            if (P2.Health <= 0)
            {
                Winer.text = PlayerPrefs.GetString("MyName");
                PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 500);
                WinM.gameObject.SetActive(true);
            }

        }
        else
        {
            if (P1.Health <= 0)
            {
                Winer.text = PlayerPrefs.GetString("MyName");
                PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 500);
                WinM.gameObject.SetActive(true);
            }
            if (P2.Health <= 0)
            {
                Winer.text = Names[NameCount];
                WinM.gameObject.SetActive(false);
            }

        }
    }
}
