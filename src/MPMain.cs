using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Fakes a player search: waits a random time and then loads the Multiplayer scene.
/// </summary>
public class MPMain : MonoBehaviour {
    public GameObject PanelConnecting;
    public GameObject PanelNoEnternet;
    public int iMax;
    float searchTime;
    public bool IsStartSearch;
    // Use this for initialization
    void Start () {
        PanelConnecting.SetActive(false);
        IsStartSearch = false;

    }
	
	// Update is called once per frame
	void Update () {
	    if(IsStartSearch)
        {
            // searchTime is never reset, so a second search in the same scene can end sooner than
            // its iMax.
            searchTime += 1 * Time.deltaTime;
            if(searchTime>iMax)
            {
                IsStartSearch = false;
                SceneManager.LoadScene("Multiplayer");
            }
        }
	}

    public void SearchPlayer()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            PanelNoEnternet.SetActive(true);
        }
        else
        {
            // Integer overload, so the wait is 2 to 19 whole seconds.
            iMax = UnityEngine.Random.Range(2, 20);
            IsStartSearch = true;
            PanelConnecting.SetActive(true);
        }
    }
}
