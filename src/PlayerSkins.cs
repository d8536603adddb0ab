/*
 * Stores the chosen skin index under the "Skin" preference, which SetSkin reads back as an index
 * into its Skins array. Each parameterless method writes one fixed value from 0 to 15, so a UI
 * event can call it without an argument; ownership is not checked here.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerSkins : MonoBehaviour {

	public void SetSkin0(){
		PlayerPrefs.SetInt ("Skin", 0);
	}
	public void SetSkin1(){
		PlayerPrefs.SetInt ("Skin", 1);
	}
	public void SetSkin2(){
		PlayerPrefs.SetInt ("Skin", 2);
	}
	public void SetSkin3(){
		PlayerPrefs.SetInt ("Skin", 3);
	}
	public void SetSkin4(){
		PlayerPrefs.SetInt ("Skin", 4);
	}
	public void SetSkin5(){
		PlayerPrefs.SetInt ("Skin", 5);
	}
	public void SetSkin6(){
		PlayerPrefs.SetInt ("Skin", 6);
	}
	public void SetSkin7(){
		PlayerPrefs.SetInt ("Skin", 7);
	}
	public void SetSkin8(){
		PlayerPrefs.SetInt ("Skin", 8);
	}
	public void SetSkin9(){
		PlayerPrefs.SetInt ("Skin", 9);
	}
	public void SetSkin10(){
		PlayerPrefs.SetInt ("Skin", 10);
	}
	public void SetSkin11(){
		PlayerPrefs.SetInt ("Skin", 11);
	}
	public void SetSkin12(){
		PlayerPrefs.SetInt ("Skin", 12);
	}
	public void SetSkin13(){
		PlayerPrefs.SetInt ("Skin", 13);
	}
	public void SetSkin14(){
		PlayerPrefs.SetInt ("Skin", 14);
	}
	public void SetSkin15(){
		PlayerPrefs.SetInt ("Skin", 15);
	}
}
