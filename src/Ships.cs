/*
 * Handles damage when a collider stops touching this object: it may hurt AI bodies and always
 * checks player bodies, spawning a blood effect at the first contact point when "PRT" is 0. The
 * damaged health store depends on the scene name: PlayerHealth in single-player scenes, and P1 or
 * P2 in "Multiplayer" and "2PMode". Each player hit also sets kick.isKick and swaps this object's
 * sprite to bloodS once.
 */
using UnityEngine;
public class Ships : MonoBehaviour {

	public Transform blood;
	public bool isAiDamaged;
	public bool isBlood;
	public Sprite normalS;
	public Sprite bloodS;

	private Vector2 point;

	// Use this for initialization
	void Start () {
		// The blood prefab is taken from the main camera's SmoothCamera, replacing any value set
		// in the Inspector.
		blood = Camera.main.GetComponent<SmoothCamera>().blood;
		GetComponent<SpriteRenderer> ().sprite = normalS;
		isBlood = false;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnCollisionExit2D(Collision2D coll){
		// AI damage is opt-in and applies only while both the enemy and the player still have
		// health left; each hit removes 2.
		if (isAiDamaged) {
			if (coll.transform.tag == "AIBody" && coll.gameObject.GetComponentInParent<EnemyHealth>().Health > 0 && PlayerHealth.Health > 0) {
				point = coll.contacts [0].point;
				if (PlayerPrefs.GetInt ("PRT") == 0) {
					// z is fixed at 2.0 rather than taken from the contact, which is only 2D.
					Instantiate (blood, new Vector3 (point.x, point.y, 2.0f), Quaternion.identity);
				}
				coll.gameObject.GetComponentInParent<EnemyHealth> ().Health-=2;
			}
		}
		// Matching either tag means a hit on any part of the player counts.
		if (coll.transform.tag == "PlayerBody" || coll.transform.tag == "Player") {
			if(Application.loadedLevelName != "Multiplayer"){
			// Outside Multiplayer and 2PMode, an active shield or invulnerability blocks player damage.
			if (Application.loadedLevelName != "2PMode" && BoostersLVL.shieldActive == false && BoostersLVL.InvulnerabilityActive == false && PlayerHealth.Health > 0) 
			{

				kick.isKick=true;
				point = coll.contacts [0].point;
				if (PlayerPrefs.GetInt ("PRT") == 0) {
					Instantiate (blood, new Vector3 (point.x, point.y, 2.0f), Quaternion.identity);
				}
				// isBlood keeps the sprite swap to the first hit only, so later hits only subtract
				// health.
				if (isBlood == false) {
					GetComponent<SpriteRenderer>().sprite = bloodS;
					isBlood = true;
				}
				PlayerHealth.Health-=2;
			}
			}
			else {if(coll.gameObject.GetComponentInParent<P1>().enabled){
					kick.isKick=true;
					point = coll.contacts [0].point;
					if (PlayerPrefs.GetInt ("PRT") == 0) {
						Instantiate (blood, new Vector3 (point.x, point.y, 2.0f), Quaternion.identity);
					}
					if (isBlood == false) {
						GetComponent<SpriteRenderer> ().sprite = bloodS;
						isBlood = true;
					}
					P1.Health -= 2;
				}
				else{
					kick.isKick=true;
					point = coll.contacts [0].point;
					if (PlayerPrefs.GetInt ("PRT") == 0) {
						Instantiate (blood, new Vector3 (point.x, point.y, 2.0f), Quaternion.identity);
					}
					if (isBlood == false) {
						GetComponent<SpriteRenderer> ().sprite = bloodS;
						isBlood = true;
					}
					P2.Health -= 2;
				}
			}
			// "2PMode" also fails the "Multiplayer" check above and is excluded from single-player
			// damage there, so this block is what applies its damage.
			if (Application.loadedLevelName == "2PMode")
			{
				if(coll.gameObject.GetComponentInParent<P1>().enabled){
					kick.isKick=true;
					point = coll.contacts [0].point;
					if (PlayerPrefs.GetInt ("PRT") == 0) {
						Instantiate (blood, new Vector3 (point.x, point.y, 2.0f), Quaternion.identity);
					}
					if (isBlood == false) {
						GetComponent<SpriteRenderer> ().sprite = bloodS;
						isBlood = true;
					}
					P1.Health -= 2;
				}
				else{
					kick.isKick=true;
					point = coll.contacts [0].point;
					if (PlayerPrefs.GetInt ("PRT") == 0) {
						Instantiate (blood, new Vector3 (point.x, point.y, 2.0f), Quaternion.identity);
					}
					if (isBlood == false) {
						GetComponent<SpriteRenderer> ().sprite = bloodS;
						isBlood = true;
					}
					P2.Health -= 2;
				}
			}
		}
	}
}
