using UnityEngine;

public class Bounce : MonoBehaviour
{
	public float force;

	void OnCollisionEnter2D (Collision2D coll)
	{
			// Get the point where the collision took place
			Vector2 point = coll.contacts[0].point;
			
			// It seems we need to apply a force at the point of contact to make it 'bounce'
			// Kind of like a rebound effect only with gravity
			GetComponent<Rigidbody2D>().AddForce((GetComponent<Rigidbody2D>().position - point).normalized * force);
			// Every collision, whatever the tag, pushes both bodies away from the first contact
			// point, so the other object needs a Rigidbody2D.
			coll.transform.GetComponent <Rigidbody2D>().AddForce((coll.transform.GetComponent<Rigidbody2D>().position-point).normalized * force);

	}
}
