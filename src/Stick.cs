/*
 * On leaving contact with an AIBody-tagged collider, takes 2 health from its parent EnemyHealth
 * while both enemy and player are still alive.
 */
using UnityEngine;

public class Stick : MonoBehaviour {

	void OnCollisionExit2D (Collision2D coll)
	{
		if (coll.transform.tag == "AIBody" && coll.gameObject.GetComponentInParent<EnemyHealth>().Health > 0 && PlayerHealth.Health > 0) {

			coll.gameObject.GetComponentInParent<EnemyHealth> ().Health -= 2;	
		}
	
	}
}
