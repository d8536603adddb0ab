/*
 * Sets up a level button from the star count stored under the set number concatenated with the
 * level number; for example, set 2 and level 3 read key "23". It shows or hides the lock and shows
 * up to three stars. LoadMyLevel passes Loadlevel to SplashStartSceneScreen only when onLoad is
 * true.
 */
using UnityEngine;

public class ButtonLavelSel : MonoBehaviour 
{
	public GameObject LuckBTN;
	public GameObject S1;
	public GameObject S2;
	public GameObject S3;

	public int mySet;
	public int myLevel;

	public string Loadlevel;
	public bool onLoad;

	void Start()
	{
		RefBTN ();
	}


	public void LoadMyLevel()
	{
		if (onLoad) 
		{
			SplashStartSceneScreen.loadScene = Loadlevel;
			SplashStartSceneScreen.startTimer = true;
		}
	}

	public void RefBTN()
	{
		// A level opens once the previous level of the same set has a star; level 1 is always open.
		if (myLevel > 1) 
		{if(PlayerPrefs.GetInt(mySet.ToString()+(myLevel-1).ToString())>0)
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
		// Any saved star count also hides the lock. A value outside 0–3 leaves the star objects as
		// they were.
		if(PlayerPrefs.GetInt (mySet.ToString()+myLevel.ToString())==0)
		{
			S1.SetActive(false);
			S2.SetActive(false);
			S3.SetActive(false);
		}
		if(PlayerPrefs.GetInt (mySet.ToString()+myLevel.ToString())==1)
		{
			LuckBTN.SetActive(false);
			S1.SetActive(true);
			S2.SetActive(false);
			S3.SetActive(false);
		}
		if(PlayerPrefs.GetInt (mySet.ToString()+myLevel.ToString())==2)
		{
			LuckBTN.SetActive(false);
			S1.SetActive(true);
			S2.SetActive(true);
			S3.SetActive(false);
		}
		if(PlayerPrefs.GetInt (mySet.ToString()+myLevel.ToString())==3)
		{
			LuckBTN.SetActive(false);
			S1.SetActive(true);
			S2.SetActive(true);
			S3.SetActive(true);
		}
	}
}
