/*
 * Keeps the border's hinge off and its body kinematic until CountDown.Fight turns true, then lets
 * it swing.
 */
using UnityEngine;

public class CircleBorder : MonoBehaviour 
{
	public HingeJoint2D h;
	public Rigidbody2D r;

	void Start () 
	{
		h = GetComponent <HingeJoint2D >();
		h.enabled=false;
		r=GetComponent<Rigidbody2D> ();
		r.isKinematic = true;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (CountDown.Fight) 
		{
			h.enabled=true;
			r.isKinematic = false;
		}
	}
}
