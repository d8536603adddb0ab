/*
 * Animates one to three dots, one step every half second because i grows by 2 per second, wrapping
 * every 2 seconds. While i is below 1, the last text stays.
 */
using UnityEngine;
using UnityEngine.UI;

public class Connecting : MonoBehaviour 
{
	public float i;
	public string counter;
	public Text text;

	void Update () 
	{
		i+= 2 * Time.deltaTime;

		if (i > 1 && i < 2)
		{
			counter = ".        ";
		}
		if (i > 2 && i < 3)
		{
			counter = "..       ";
		}
		if (i > 3 && i < 4)
		{
			counter = "...      ";
		}
		if (i > 4)
		{
			i = 0;
		}
		text.text = counter;
	}
}
