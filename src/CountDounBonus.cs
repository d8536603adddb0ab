/*
 * Once BonusMenu.isStart is set, counts seconds. At 3.7 it enables the four joystick images, and
 * past 4 it sets Fight and BonusMenu.isTime, then disables its own object so this runs once.
 */
using UnityEngine;
using UnityEngine.UI;

public class CountDounBonus : MonoBehaviour 
{
	public static bool Fight;
	public float i;
	public GameObject[] Joy;
	void Start () 
	{
		Fight =false;
		Joy[0].GetComponent<Image> ().enabled = false;
		Joy[1].GetComponent<Image> ().enabled = false;
		Joy[3].GetComponent<Image> ().enabled = false;
		Joy[2].GetComponent<Image> ().enabled = false;
	}
	// Update is called once per frame
	void Update () 
	{
		if (BonusMenu.isStart) 
		{
			i+=1*Time.deltaTime;

			if(i>3.7f)
			{
				Joy[0].GetComponent<Image> ().enabled = true;
				Joy[1].GetComponent<Image> ().enabled = true;
				Joy[3].GetComponent<Image> ().enabled = true;
				Joy[2].GetComponent<Image> ().enabled = true;
			}
			if(i>4)
			{
				Fight =true;
				BonusMenu.isTime = true;
				gameObject.SetActive(false);
			}
		}
		
	}
}
