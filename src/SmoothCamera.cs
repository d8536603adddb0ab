/*
 * Follows target with a damped camera and holds prefab references, such as blood, that other
 * scripts read from the main camera.
 */
using UnityEngine;

public class SmoothCamera : MonoBehaviour {
	
	public Transform target;
	public float offsetX;
	public float offsetY;
	public float dampTime = 0.15f;
	/// <summary>
	/// Kept as a field because SmoothDamp updates it through ref between frames; a local would
	/// reset the motion each frame.
	/// </summary>
	private Vector3 velocity = Vector3.zero;
	public Transform blood;
	public Transform HandKick;
	public Transform HandPunch;
	public Transform LegKick;
	public Transform LegPunch;
	public Transform HeadKick;
	public Transform HeadPunch;
	public Transform BodyKick;
	// Update is called once per frame
	void Update () 
	{
		if (Application.loadedLevel != 6 || Application.loadedLevel!=8) {
			if (target) {		
					// This is used only for its z, the depth of a point 0.75 above the target, so
					// the centre projection below lands in the target's depth.
					Vector3 point = GetComponent<Camera> ().WorldToViewportPoint (new Vector3 (target.position.x, target.position.y + 0.75f, target.position.z));
					// The offset from the world point under the screen centre to the target plus
					// offsetX and offsetY is the distance left to move.
					Vector3 delta = new Vector3 (target.position.x + offsetX, target.position.y + offsetY, target.position.z) - GetComponent<Camera> ().ViewportToWorldPoint (new Vector3 (0.5f, 0.5f, point.z));
					Vector3 destination = transform.position + delta;
					// dampTime is roughly the time to close that gap; larger values lag more.
					transform.position = Vector3.SmoothDamp (transform.position, destination, ref velocity, dampTime);
				}
		}
	}
}
