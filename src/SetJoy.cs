/*
 * Shows the left or the right joystick object depending on the "Joy" preference.
 */
using UnityEngine;

public class SetJoy : MonoBehaviour {
	public GameObject LJ;
	public GameObject RJ;
	// Use this for initialization
	void Start () {
		// An unset key reads as 0, so the left joystick is the default.
		if(PlayerPrefs.GetInt("Joy")==0){
			LJ.SetActive(true);
			RJ.SetActive(false);
		}
		else{
			LJ.SetActive(false);
			RJ.SetActive(true);
		}
	}
}
