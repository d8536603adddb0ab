/*
 * Shop button that shows the stored count for myName each frame. BuyWeapon trades myCost from
 * "Money" for one more of myName and does nothing when funds are short.
 */
using UnityEngine;
using UnityEngine.UI;

public class WeaponBTN : MonoBehaviour
{
	public int myCost;
	public string myName;
	public Text count;

	void Update ()
	{
		count.text = PlayerPrefs.GetInt (myName).ToString ();
	}

	public void BuyWeapon ()
	{
		if (PlayerPrefs.GetInt ("Money") >= myCost) {
			PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") - myCost);
			PlayerPrefs.SetInt (myName, PlayerPrefs.GetInt (myName) + 1);
		}
	}
}
