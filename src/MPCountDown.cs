/*
 * Runs the start countdown of the two player mode. It waits until MPModeUI.isStart is set, then
 * counts seconds. After 3.7 seconds it shows the four joystick images. After 4 seconds it sets
 * Fight and MPModeUI.isTime and disables its own object, which stops Update.
 */
using UnityEngine;
using UnityEngine.UI;

public class MPCountDown : MonoBehaviour
{
    public static bool Fight;
    public float i;
    public GameObject[] Joy;
    void Start()
    {
        Fight = false;
        // Joy needs at least four entries; the images stay hidden until the countdown ends.
        Joy[0].GetComponent<Image>().enabled = false;
        Joy[1].GetComponent<Image>().enabled = false;
        Joy[3].GetComponent<Image>().enabled = false;
        Joy[2].GetComponent<Image>().enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (MPModeUI.isStart)
        {
            // This uses scaled time, so a time scale of 0 also halts the countdown.
            i += 1 * Time.deltaTime;
            if (i > 3.7f)
            {
                Joy[0].GetComponent<Image>().enabled = true;
                Joy[1].GetComponent<Image>().enabled = true;
                Joy[3].GetComponent<Image>().enabled = true;
                Joy[2].GetComponent<Image>().enabled = true;
            }
            if (i > 4f)
            {
                Fight = true;
                MPModeUI.isTime = true;
                this.gameObject.SetActive(false);
            }
        }
    }
}
