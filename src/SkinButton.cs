/*
 * Drives one entry in the skin shop. Start decides whether the skin is locked or owned, Update
 * marks the selected skin and relabels owned ones, and BuySkin spends "Money" or just selects.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkinButton : MonoBehaviour {
	public int mySkinNumber;
	public int myCost;
	public GameObject LuckSkin;
	public GameObject Ok;
	public Text text;
	public bool isPutOn;
	// Use this for initialization
	void Start () {
		// Skin 0 has no ownership key and is treated as owned.
		if (mySkinNumber > 0) {
			// A "Skin"+number value of 0, including an unset key, means locked: the lock overlay
			// and price are shown.
			if (PlayerPrefs.GetInt ("Skin" + mySkinNumber) == 0) {
				LuckSkin.SetActive(true);
				text.text = "\t\t"+myCost;
			}
			else {
				LuckSkin.SetActive(false);
				isPutOn = true;
			}
		}
		else {
			isPutOn = true;
		}
	}
	// Update is called once per frame
	void Update () {
		if (PlayerPrefs.GetInt ("Skin") == mySkinNumber) {
			Ok.SetActive(true);
		}
		else
		{
			Ok.SetActive(false);
		}
		// Language 0 picks the RusText-style label; any other value gives English.
		if(PlayerPrefs.GetInt("language") == 0){
			if(isPutOn)
				text.text = "\tНадеть";
		}
		else{
			if(isPutOn)
				text.text = "\tPut on";
		}
	}
	public void BuySkin(){
		// Buying needs enough money; for example Money 500 and cost 300 leave 200, and with too
		// little nothing changes.
		if (mySkinNumber > 0 && PlayerPrefs.GetInt("Skin"+mySkinNumber) == 0) {
			if(PlayerPrefs.GetInt ("Money") >= myCost){
				PlayerPrefs.SetInt ("Money",PlayerPrefs.GetInt ("Money") - myCost);
				PlayerPrefs.SetInt ("Skin",mySkinNumber);
				PlayerPrefs.SetInt ("Skin"+mySkinNumber,1);
				// Rerunning Start hides the lock overlay and sets isPutOn now that the skin is
				// owned.
				Start ();
				if(PlayerPrefs.GetInt("language") == 0){
					text.text = "\tНадеть";}
				else{
					text.text = "\tPut on";
				}
			}
		}
		else {
			// An owned skin or skin 0 is simply selected; rewriting its ownership flag has no
			// cost.
			PlayerPrefs.SetInt ("Skin"+mySkinNumber,1);
			PlayerPrefs.SetInt ("Skin", mySkinNumber);
			if(PlayerPrefs.GetInt("language") == 0){
				text.text = "\tНадеть";}
			else{
				text.text = "\tPut on";
			}
		}
	}
}
