/*
 * Each frame while the player lives, pushes the head body by keyboard axes plus on-screen joystick
 * axes, scaled by Speed. The push doubles while the speed booster is active.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class move : MonoBehaviour 
{
	public Transform _head;
	public float Speed;

	void Update () 
	{
		if (PlayerHealth.Health > 0) {
			if (BoostersLVL.speedActive == false) {
				// Both input sources are applied, so keyboard and joystick input given together
				// add up.
				_head.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (Input.GetAxis ("Horizontal") * Speed, Input.GetAxis ("Vertical") * Speed));
				_head.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (CrossPlatformInputManager.GetAxis ("Horizontal") * Speed, CrossPlatformInputManager.GetAxis ("Vertical") * Speed));

			} else {
				_head.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (Input.GetAxis ("Horizontal") * (Speed * 2), Input.GetAxis ("Vertical") * (Speed * 2)));
				_head.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (CrossPlatformInputManager.GetAxis ("Horizontal") * (Speed * 2), CrossPlatformInputManager.GetAxis ("Vertical") * (Speed * 2)));
			}
		}
	}
}
