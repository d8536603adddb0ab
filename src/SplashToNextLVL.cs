/*
 * Starts its countdown as soon as the scene runs, because startTimer defaults to true. After
 * timeToSplash seconds it shows img and raises its alpha by 0.02 per frame. Two scaled seconds
 * after the alpha passes 0.99, it loads the scene at build index 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SplashToNextLVL : MonoBehaviour
{

	public GameObject img;
	public float i =0, time=0, time2=0, timeToSplash;
	public bool startTimer = true, startTimer2 =false;

	void Start ()
	{
		
	}


	void Update ()
	{
		if (startTimer == true) {
			time += 1 * Time.deltaTime;
			if (time > timeToSplash) {
				time = 0;
				img.SetActive (true);
				StartCoroutine (FadeToWhite ());
				startTimer = false;
			}
		}
		if (startTimer2 == true) {
			time2 += 1 * Time.deltaTime;
			// time2 only counts once FadeToWhite has set startTimer2.
			if (time2 > 2) {
				Application.LoadLevel (1);

			
			}
		}

	}

	IEnumerator FadeToWhite ()
	{
		while (img.GetComponent<Image> ().color.a < 1) {
			yield return new WaitForEndOfFrame ();
			i += 0.02f;
			img.GetComponent<Image> ().color = new Color (255f, 255f, 255f, i);

			if (img.GetComponent<Image> ().color.a > 0.99f) {
				startTimer2 = true;
				break;
			}
		}
	}
}
