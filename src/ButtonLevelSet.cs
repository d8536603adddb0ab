/*
 * Unlocks a set when level LavelToOpenNext of the previous set has a star. For example, Myset 3
 * with LavelToOpenNext 10 reads key "210". Set 1 is always open.
 */
using UnityEngine;

public class ButtonLevelSet : MonoBehaviour 
{
	public GameObject LuckBTN;
	public int Myset;
	public int LavelToOpenNext;
	public bool onLoad;

	void Start()
	{
		RefBTN ();
	}

	public void RefBTN()
	{
		if (Myset > 1) 
		{
			if(PlayerPrefs.GetInt ((Myset-1).ToString()+LavelToOpenNext.ToString())>0)
			{
				LuckBTN.SetActive(false);
				onLoad=true;
			}
			else LuckBTN.SetActive(true);
		}
		else 
		{
			onLoad=true;
			LuckBTN.SetActive(false);
		}
	}
}
