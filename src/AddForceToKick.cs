using UnityEngine;

public class AddForceToKick : MonoBehaviour
{
	public float force;
	
	void OnCollisionEnter2D (Collision2D coll)
	{
		if(coll.transform.tag=="AIBody")
		{
			// Get the point where the collision took place
			Vector2 point = coll.contacts[0].point;
			
			// It seems we need to apply a force at the point of contact to make it 'bounce'
			// Kind of like a rebound effect only with gravity
			GetComponent<Rigidbody2D>().AddForce((GetComponent<Rigidbody2D>().position - point).normalized * (force-100));
			// Both bodies are pushed away from the first contact point with force minus 100, so a
			// force below 100 pulls them together.
			coll.transform.GetComponent <Rigidbody2D>().AddForce((coll.transform.GetComponent<Rigidbody2D>().position-point).normalized * (force-100));
		}
	}
}
