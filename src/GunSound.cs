using UnityEngine;

public class GunSound : MonoBehaviour {

    public static bool isShoot = false;
    public AudioSource aud;
	// Use this for initialization
	void Start () {
        aud = GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
        // While SFX is off the flag stays set, so the shot plays once SFX is turned back on.
        if (isShoot)
        {
            if (PlayerPrefs.GetInt("SFX") == 0)
            {
                aud.Play();
                isShoot = false;
            }
        }
	}
}
