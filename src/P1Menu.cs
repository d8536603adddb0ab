/*
 * Menu of the one player section. It shows the best endless mode score from "InvScore", which
 * reads 0 before any is saved. It leaves either by scene index or by setting the "InvMode" scene
 * name and a start flag in SplashStartSceneScreen's static fields.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class P1Menu : MonoBehaviour
{
    public Text countScore;
    // Use this for initialization
    void Start()
    {
        countScore.text = "(Score:"+PlayerPrefs.GetInt("InvScore")+")";
    }

    public void BackMenu()
    {
        SceneManager.LoadScene(1);
    }
    public void LoaderScene()
    {
        SceneManager.LoadScene(4);
        
    }
    public void TheInfiniteMode()
    {
        SplashStartSceneScreen.loadScene="InvMode";
        SplashStartSceneScreen.startTimer = true;
    }
}
