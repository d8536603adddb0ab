/*
 * Keeps both targets in view by moving the camera each physics step toward their midpoint, backed
 * off along its facing by their distance times zoomFactor.
 */
using UnityEngine;

public class CameraPos : MonoBehaviour {
    public Transform t1;
    public Transform t2;
    public GameObject cam;
    public float zoomFactor = 1.5f;
    public float followTimeDelta = 0.8f;
	// Use this for initialization
	void Start () {
	
	}
	public void FixedCammeraFollowSmoth()
    {
        Vector3 midpoint = (t1.position + t2.position) / 2.0f;
        float dist = (t1.position - t2.position).magnitude;
        // E.g. targets 4 units apart with zoomFactor 1.5 put the goal 6 units behind the midpoint.
        Vector3 updatedCamPos = midpoint - cam.transform.forward * dist * zoomFactor;
        cam.transform.position = Vector3.Slerp(cam.transform.position, updatedCamPos, followTimeDelta);
        // Slerp only covers part of the gap, so this snaps the last 0.05 units.
        if ((updatedCamPos - cam.transform.position).magnitude <= 0.05f)
        {
            cam.transform.position = updatedCamPos;
        }
    }
	
	void FixedUpdate () {
        
        FixedCammeraFollowSmoth();
	}
}
