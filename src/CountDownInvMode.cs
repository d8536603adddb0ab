using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Countdown before an endless-mode fight; joysticks appear at 3.7 s, the fight starts at 4 s.
/// </summary>
public class CountDownInvMode : MonoBehaviour
{
    public static bool Fight;
    public float i;
    public GameObject[] Joy;
    void Start()
    {
        Fight = false;
        // Joy needs four entries, indices 0 to 3, all hidden until the countdown ends.
        Joy[0].GetComponent<Image>().enabled = false;
        Joy[1].GetComponent<Image>().enabled = false;
        Joy[3].GetComponent<Image>().enabled = false;
        Joy[2].GetComponent<Image>().enabled = false;
    }

    void Update()
    {
        if (InvModeUIMenu.isStart)
        {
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
                // Disabling itself stops Update, so Fight is set only once.
                gameObject.SetActive(false);
            }
        }
    }
}
