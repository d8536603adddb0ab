/*
 * A projectile pushed once along its local right axis at start; when it leaves contact with
 * anything it is destroyed, and an AIBody hit first loses 10 enemy health if enemy and player are
 * alive.
 */
using UnityEngine;

public class Bullet : MonoBehaviour {

    public float speed;
    Rigidbody2D rb;
	void Start () {
        rb = GetComponent<Rigidbody2D>();
        rb.AddForce(transform.right * speed);
	}

    void OnCollisionExit2D(Collision2D coll)
    {
        if (coll.transform.tag == "AIBody")
        {
            if (coll.gameObject.GetComponentInParent<EnemyHealth>().Health > 0)
            {
                if (PlayerHealth.Health > 0)
                {
                    coll.gameObject.GetComponentInParent<EnemyHealth>().Health = coll.gameObject.GetComponentInParent<EnemyHealth>().Health - 10;
                }
            }
            
        }
        Destroy(gameObject);
    }
}
