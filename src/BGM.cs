/*
 * Plays or stops the attached music from the saved BGM value: 0, also returned for a missing key,
 * plays; anything else stops.
 */
using UnityEngine;

public class BGM : MonoBehaviour {

    public static AudioSource Sound;
    public AudioSource Sound2;
    // Use this for initialization
	void Start () {
        Sound2 = GetComponent<AudioSource>();
        Sound = Sound2;
        StartMusic();
	}
    public static void StartMusic()
    {
        if (PlayerPrefs.GetInt("BGM") == 0)
            Sound.Play();
        else
            Sound.Stop();
    }
}
