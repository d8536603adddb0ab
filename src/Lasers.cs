/*
 * On leaving contact with an AIBody collider, takes 15 health from its parent EnemyHealth while
 * both that enemy and the player still have health.
 */
using UnityEngine;

public class Lasers : MonoBehaviour {
    void OnCollisionExit2D(Collision2D coll)
    {
        if (coll.transform.tag == "AIBody")
        {
            if (coll.gameObject.GetComponentInParent<EnemyHealth>().Health > 0)
            {
                if (PlayerHealth.Health > 0)
                coll.gameObject.GetComponentInParent<EnemyHealth>().Health = coll.gameObject.GetComponentInParent<EnemyHealth>().Health - 15;
            }
        }
    }
}
