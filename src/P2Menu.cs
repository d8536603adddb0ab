/*
 * Lets two players each step through 16 skins, and starts the match only when both chosen skins
 * are unlocked. A skin counts as unlocked when "Skin" plus its index holds 1. Locked skins show
 * the LuckP1 or LuckP2 marker and the shared LuckBTN. StartGame saves the choices as "P1" and "P2"
 * and loads the scene named in LoadNext.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class P2Menu : MonoBehaviour {
    public Sprite[] _Player1Skins;
    public Image Player1SkinMain;
    public Image Player2SkinMain;
    public GameObject LuckP1;
    public GameObject LuckP2;
    public GameObject LuckBTN;
    public string LoadNext;
    public int P1skin;
    public int P2skin;
    // Use this for initialization
    void Start () {
        // Skin 0 is free: it is marked unlocked if it is not yet.
        if(PlayerPrefs.GetInt("Skin0")==0)
        {
            PlayerPrefs.SetInt("Skin0",1);
        }
        
        RefSkinP1();
        RefSkinP2();
        P1skin = P2skin = 0;
    }

    // Update is called once per frame
    void Update () {
	
	}

    public void BackMenu()
    {
        SceneManager.LoadScene(1);
    }

    /// <summary>
    /// Wraps around 16 skins: from 15 it goes to 0, and the DOWN methods go from 0 to 15.
    /// _Player1Skins therefore needs at least 16 sprites.
    /// </summary>
    public void P1UP()
    {
        P1skin++;
        if(P1skin==16)
        {
            P1skin = 0;
        }
        RefSkinP1();
    }
    public void P1DOWN()
    {
        P1skin--;
        if (P1skin == -1)
        {
            P1skin = 15;
        }
        RefSkinP1();
    }
    public void P2UP()
    {
        P2skin++;
        if (P2skin == 16)
        {
            P2skin = 0;
        }
        RefSkinP2();
    }
    public void P2DOWN()
    {
        P2skin--;
        if (P2skin == -1)
        {
            P2skin = 15;
        }
        RefSkinP2();
    }

    /// <summary>
    /// Shows player 1's chosen sprite and lock marker. When this skin is unlocked, the shared
    /// button follows LuckP2, so it stays while player 2's skin is locked.
    /// </summary>
    public void RefSkinP1()
    {
        Player1SkinMain.sprite = _Player1Skins[P1skin];
        if(PlayerPrefs.GetInt("Skin"+P1skin.ToString())==0)
        {
            LuckP1.SetActive(true);
            LuckBTN.SetActive(true);
        }
        else
        {
            LuckP1.SetActive(false);
            LuckBTN.SetActive(LuckP2.activeSelf);
        }
    }
    public void RefSkinP2()
    {
        // Both players draw from the same sprite array.
        Player2SkinMain.sprite = _Player1Skins[P2skin];
        if (PlayerPrefs.GetInt("Skin" + P2skin.ToString()) == 0)
        {
            // LuckBTN is shared: it shows while either side's skin is locked.
            LuckBTN.SetActive(true);
            LuckP2.SetActive(true);
        }
        else
        {
            LuckP2.SetActive(false);
            LuckBTN.SetActive(LuckP1.activeSelf);
        }
    }

    public void StartGame()
    {
        // Both skins must read exactly 1; otherwise the press does nothing.
        if(PlayerPrefs.GetInt("Skin"+P1skin.ToString())==1&&PlayerPrefs.GetInt("Skin" + P2skin.ToString()) == 1)
        {
            PlayerPrefs.SetInt("P1", P1skin);
            PlayerPrefs.SetInt("P2", P2skin);
           
            SceneManager.LoadScene(LoadNext);
        }
    }
}
