/*
 * Switches between the main button and five level set panels, showing only one at a time. Set 1
 * always opens. Sets 2 to 5 open only when their saved key holds a value above zero; otherwise the
 * press does nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelSelect : MonoBehaviour {
    public GameObject MainBTN;
    public GameObject[] Set;
    // Use this for initialization
    void Start () {
        RefSet();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void BackToP1()
    {
        // Loads scene index 2 in the build list.
        SceneManager.LoadScene(2);
    }

    /// <summary>
    /// Shows the main button and hides all five sets, so Set needs at least five entries. Each open
    /// method calls this first so that any earlier panel is closed.
    /// </summary>
    public void RefSet()
    {
        MainBTN.SetActive(true);
        Set[0].SetActive(false);
        Set[1].SetActive(false);
        Set[2].SetActive(false);
        Set[3].SetActive(false);
        Set[4].SetActive(false);
    }
    public void OpenSet1()
    {
        RefSet();
        MainBTN.SetActive(false);
        Set[0].SetActive(true);
    }
    public void OpenSet2()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so the set stays locked until the key is
        // written with a positive value.
        if (PlayerPrefs.GetInt("110")>0)
        {
            RefSet();
            MainBTN.SetActive(false);
            Set[1].SetActive(true);
        }
    }
    public void OpenSet3()
    {
        if (PlayerPrefs.GetInt("210") > 0)
        {
            RefSet();
            MainBTN.SetActive(false);
            Set[2].SetActive(true);
        }
    }
    public void OpenSet4()
    {
        if (PlayerPrefs.GetInt("310") > 0)
        {
            RefSet();
            MainBTN.SetActive(false);
            Set[3].SetActive(true);
        }
    }
    public void OpenSet5()
    {
        if (PlayerPrefs.GetInt("410") > 0)
        {
            RefSet();
            MainBTN.SetActive(false);
            Set[4].SetActive(true);
        }
    }
}
