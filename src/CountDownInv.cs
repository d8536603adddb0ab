/*
 * Runs the pre-fight countdown once InvUIMenu.isStart is set: the four joystick images stay hidden
 * until past 3.7 s, then past 4 s it raises the static Fight flag, starts InvUIMenu's match timer
 * and deactivates itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class CountDownInv : MonoBehaviour {
    public float i;
    public static bool Fight;
    public GameObject[] Joy;
    // Use this for initialization
	void Start () {
        Fight = false;
        Joy[0].GetComponent<Image>().enabled = false;
        Joy[1].GetComponent<Image>().enabled = false;
        Joy[3].GetComponent<Image>().enabled = false;
        Joy[2].GetComponent<Image>().enabled = false;
        
	}
	
	// Update is called once per frame
	void Update () {
        if(InvUIMenu.isStart)
        { 
        i += 1 * Time.deltaTime;
        if (i > 3.7f)
        {
            Joy[0].GetComponent<Image>().enabled = true;
            Joy[1].GetComponent<Image>().enabled = true;
            Joy[3].GetComponent<Image>().enabled = true;
            Joy[2].GetComponent<Image>().enabled = true;
        }
        // Deactivating the object stops Update, so this hand-off happens once per countdown.
        if(i >4)
        {
            Fight = true;
            InvUIMenu.isTime = true;
            gameObject.SetActive(false);
        }
        }
	}
}
