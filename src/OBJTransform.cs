/*
 * While CountDown.Fight is set, moves the object in local space through the dot points in order at
 * speed units per second. After the last point it loops back to the first.
 */
using UnityEngine;

public class OBJTransform : MonoBehaviour {
    public Vector3[] dot;
    public float speed;
    public int i;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (CountDown.Fight)
        {
            if (i < dot.Length)
            {
                float step = speed * Time.deltaTime;
                transform.localPosition = Vector3.MoveTowards(transform.localPosition, dot[i], step);
                // MoveTowards lands exactly on the target once it is within one step, so this
                // equality is reached. For example, speed 2 at 60 frames per second gives steps of
                // about 0.033 units.
                if (transform.localPosition == dot[i])
                {
                    i++;
                }
            }
            else
            {
                // This branch is also taken every frame when dot is empty, so the object then
                // stays still.
                i = 0;
            }
        }
	}
}
