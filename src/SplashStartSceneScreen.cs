/*
 * Waits until some caller sets the static startTimer and then counts timeToSplash more seconds. It
 * then shows img and fades it to black. Two scaled seconds after the fade ends, it loads the scene
 * named in the static loadScene. Start hides the image and clears both static flags, so a flag
 * left set by an earlier scene does not trigger the fade at once.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SplashStartSceneScreen : MonoBehaviour 
{
	public static string loadScene;
	public GameObject img;
	public float i =0, time=0, time2=0, timeToSplash;
	public static bool startTimer = false, startTimer2 = false;

	void Start () 
	{
		img.SetActive (false);
		startTimer = false;
		startTimer2 = false;	
	}
	

	void Update ()
	{
		if (startTimer == true) {
			time += 1 * Time.deltaTime;
			if (time > timeToSplash) {
				time = 0;
				img.SetActive (true);
				StartCoroutine (FadeToBlack ());
				startTimer = false;
			}
		}
		if (startTimer2 == true) {
			time2 += 1 * Time.deltaTime;
			if (time2 > 2) {
				SceneManager.LoadScene (loadScene);
			}
		}

	}

	IEnumerator FadeToBlack()
	{
		// Alpha rises by 0.02 each frame from i, so starting at 0 the loop ends after about 50
		// frames; i is never reset.
		while (img.GetComponent<Image> ().color.a < 1) 
		{
			yield return new WaitForEndOfFrame ();
			i += 0.02f;
			img.GetComponent<Image> ().color = new Color (0f, 0f, 0f, i);

			if (img.GetComponent<Image> ().color.a > 0.99f) {
				startTimer2 = true;
				break;
			}
		}
	}
}
