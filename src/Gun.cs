/*
 * Fires on a fixed interval: time gathers seconds, and once it exceeds timeMax a bullet spawns at
 * Spawn, GunSound is flagged to play and the timer restarts; anim shows only on that frame.
 */
using UnityEngine;

public class Gun : MonoBehaviour {
    public Transform bullet;
    public Transform Spawn;
    public GameObject anim;
    public float time;
    public float timeMax;
	// Use this for initialization
	void Start () {
        anim.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
        time += 1 * Time.deltaTime;
        if (time > timeMax)
        {
            anim.SetActive(true);
            Instantiate(bullet, Spawn.position, Spawn.transform.rotation);
            GunSound.isShoot = true;
            time = 0f;
        }
        else
            anim.SetActive(false);
	}
}
