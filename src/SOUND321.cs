/*
 * Plays the attached start sound once when any mode's start flag turns on and SFX is saved as 0,
 * then pauses or resumes it with the game's pause state, read as timeScale 0.
 */
using UnityEngine;

public class SOUND321 : MonoBehaviour {


    public AudioSource aud;
    public bool isStart;

	// Use this for initialization
	void Start () {
        isStart = false;
        aud = GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
        if(!isStart)
        if (PlayerPrefs.GetInt("SFX") == 0)
            if (UIPlayMode.isStart || InvUIMenu.isStart || InvModeUIMenu.isStart || MPModeUI.isStart || BonusMenu.isStart)
            {
                aud.Play();
                isStart = true;
            }
        if(Time.timeScale == 0)
        { 
           aud.Pause();
        }
        else
        {
            aud.UnPause();
        }
	}
}
