/*
 * Plays clip 0 or 1 at random when isKick is set and the SFX setting is 0, then clears the flag.
 */
using UnityEngine;

public class kick : MonoBehaviour {

	public AudioClip[] audClips;
	public static bool isKick;
	public AudioSource aud;


	void Start () 
	{

		aud = GetComponent<AudioSource> ();
	}
	
	
	void Update ()
	{
		if (isKick == true && PlayerPrefs.GetInt ("SFX") == 0) {
			aud.clip = audClips [Random.Range (0, 2)];
			aud.Play ();
			isKick = false;
		}
	}
}
