/*
 * Shows the saved "Money" value on this object's Text, reading it each frame so any change appears
 * at once.
 */
using UnityEngine;
using UnityEngine.UI;

public class Money : MonoBehaviour {
    private Text money;
    void Start()
    {
        money = GetComponent<Text>();
    }
    void Update()
    {
        money.text = PlayerPrefs.GetInt("Money").ToString();
    }
}
