/*
 * Equips the weapon chosen in UIPlayMode or InvModeUIMenu. A button sets the static isActive, and
 * the next Update hides each weapon object, shows the matching one and takes one from its stored
 * count. It then clears isActive, so each press is handled once.
 */
using UnityEngine;

public class WeaponLVL : MonoBehaviour {

	public GameObject[] Weapons;
	public static bool isActive = false;

	void Start () {
		
		Wreset ();
	}
	public void Wreset(){
	
		for (int i = 0; i < Weapons.Length; i++) {
			Weapons [i].SetActive (false);
		}
	
	}
	void Update () {
	
		if (isActive == true) {
			// Numbers 1 to 3 map to slots 0 to 2, duals shows slots 3 and 4 together, and gun and
			// lasers use slots 5 and 6, so the array needs seven entries.
			if (UIPlayMode.SetWeapon == 1 || InvModeUIMenu.SetWeapon == 1) {
				Wreset ();
				Weapons [0].SetActive (true);
				PlayerPrefs.SetInt ("stick", PlayerPrefs.GetInt ("stick") - 1);
				isActive = false;
			}
			if (UIPlayMode.SetWeapon == 2 || InvModeUIMenu.SetWeapon == 2) {
				Wreset ();
				Weapons [1].SetActive (true);
				PlayerPrefs.SetInt ("knife", PlayerPrefs.GetInt ("knife") - 1);
				isActive = false;
			}
			if (UIPlayMode.SetWeapon == 3 || InvModeUIMenu.SetWeapon == 3) {
				Wreset ();
				Weapons [2].SetActive (true);
				PlayerPrefs.SetInt ("hammer", PlayerPrefs.GetInt ("hammer") - 1);
				isActive = false;
			}
			if (UIPlayMode.SetWeapon == 4 || InvModeUIMenu.SetWeapon == 4) {
				Wreset ();
				Weapons [3].SetActive (true);
				Weapons [4].SetActive (true);
				PlayerPrefs.SetInt ("duals", PlayerPrefs.GetInt ("duals") - 1);
				isActive = false;
			}
			if (UIPlayMode.SetWeapon == 5 || InvModeUIMenu.SetWeapon == 5) {
				Wreset ();
				Weapons [5].SetActive (true);
				PlayerPrefs.SetInt ("gun", PlayerPrefs.GetInt ("gun") - 1);
				isActive = false;
			}
			if (UIPlayMode.SetWeapon == 6 || InvModeUIMenu.SetWeapon == 6) {
				Wreset ();
				Weapons [6].SetActive (true);
				PlayerPrefs.SetInt ("lasers", PlayerPrefs.GetInt ("lasers") - 1);
				isActive = false;
			}

		}
	}
}
