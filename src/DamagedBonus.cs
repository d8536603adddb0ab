using UnityEngine;

public class DamagedBonus : MonoBehaviour 
{
	public float force;
	void OnCollisionEnter2D (Collision2D coll)
	{
		// Hits count only after the countdown and before time runs out; each contact with the
		// player's body or head pays 3 coins and pushes both apart.
		if (CountDounBonus.Fight && !BonusMenu.isTimeEnd) 
		{
			if (coll.transform.tag == "PlayerBody" || coll.transform.tag == "Player") 
			{
				kick.isKick = true;
				Vector2 point = coll.contacts [0].point;
			
				// It seems we need to apply a force at the point of contact to make it 'bounce'
				// Kind of like a rebound effect only with gravity
				GetComponent<Rigidbody2D> ().AddForce ((GetComponent<Rigidbody2D> ().position - point).normalized * force);
				coll.transform.GetComponent <Rigidbody2D> ().AddForce ((coll.transform.GetComponent<Rigidbody2D> ().position - point).normalized * force);
				BonusMenu.CoinWin += 3;
			}

		}
	}
}
