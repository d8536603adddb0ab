/*
 * Pushes the enemy head toward the Player-tagged object while either countdown has started the
 * fight and both sides have health left. Coming within 3 units pauses pushing for about 2 seconds.
 */
using UnityEngine;

public class AI : MonoBehaviour 
{
	public Transform _head;
	public Transform player;
	public float speed;
	public bool isKick;
	private float kickTime;

	// Use this for initialization
	void Start () 
	{
		player = GameObject.FindGameObjectWithTag ("Player").transform;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (player == null) 
		{
			player = GameObject.FindGameObjectWithTag("Player").transform;
		}
		if (gameObject.GetComponent<EnemyHealth>().Health > 0 && PlayerHealth.Health > 0 && player !=null) 
		{
			if (CountDown.Fight || CountDownInvMode.Fight) 
			{
				Vector3 dir = player.position - _head.transform.position; // Direction to move
				float dist = dir.magnitude;
				// normalized the direction...
				Vector3 d = dir/dist;
				d.Normalize(); // Normalizes d

				if(!isKick) _head.GetComponent<Rigidbody2D>().AddForce(d*speed);
				else 
				{
					kickTime+=1*Time.deltaTime;
					if(kickTime>2)
					{
						isKick=false;
						kickTime=0;
					}
				}

				// This check runs after the kick timer, so while the enemy is still within 3 units
				// the kick state restarts in the same frame and no push happens.
				if (dist < 3) 
				{
					isKick=true;
				}
			}
		}
	}

	void FixedUpdate () 
	{
	
	}
}
