/*
 * Drives one match between P1 and P2: a start panel, a countdown hand-off, a seconds timer, pause
 * and resume, and a win panel once either fighter's static health reaches zero. CloseToStart sets
 * isStart, which lets CountDownInv count down; CountDownInv then sets isTime, which starts the
 * timer shown in TimeText.
 */
using UnityEngine;
using UnityEngine.UI;



public class InvUIMenu : MonoBehaviour {
    public GameObject ImgTimer;
    public GameObject PausePanel;
    public GameObject PanelToStart;
    public static bool isStart = false;
    public static bool isTime;
    public GameObject PanelWin;

    public Text TimeText;
    public Text P1P2;
    public float timer; 
    public int myLvl;

    // Use this for initialization
    void Start()
    {
        Time.timeScale = 1;
        isStart = false;
        isTime = false;
        // Static flags outlive scene loads, so every mode's start and Fight flags are cleared
        // here, letting a restarted or newly entered scene begin from its start panel.
        UIPlayMode.isStart = false;
        InvModeUIMenu.isStart = false;
        MPModeUI.isStart = false;
        BonusMenu.isStart = false;
        ImgTimer.SetActive(false);
        PanelToStart.SetActive(true);
        CountDounBonus.Fight = false;
        CountDown.Fight = false;
        CountDownInv.Fight = false;
        CountDownInvMode.Fight = false;
        MPCountDown.Fight = false;
    }
    // Update is called once per frame
    void Update()
    {
        if (isTime == true)
        {
            timer += 1 * Time.deltaTime;
            TimeText.text = ((int)timer).ToString();
        }
    }

    void FixedUpdate()
    {
        if (isStart == true)
        {
            // Both checks run on their own; if both reach zero in one step the label ends as P1.
            // Time at 0.4 slows the finish.
            if (P1.Health <= 0)
            {
                Time.timeScale = 0.4f;
                PanelWin.SetActive(true);
                P1P2.text = ("P2");
            }
            if (P2.Health <= 0)
            {
                Time.timeScale = 0.4f;
                PanelWin.SetActive(true);
                P1P2.text = ("P1");
            }
        }
    }


    public void BackToMenu()
    {
        Time.timeScale = 1.0f;
        UnityEngine.SceneManagement.SceneManager.LoadScene(3);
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
        PanelWin.SetActive(false);
        Time.timeScale = 1;
        Application.LoadLevel(myLvl);
    }
    public void CloseToStart()
    {
        PanelToStart.SetActive(false);
        isStart = true;
        ImgTimer.SetActive(true);
    }



}
