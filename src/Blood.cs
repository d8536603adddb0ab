using UnityEngine;

public class Blood : MonoBehaviour 
{
	public float i;
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The blood effect removes itself about 1.3 seconds after it appears.
		i += 1 * Time.deltaTime;
		if (i > 1.3f) 
		{
			Destroy(gameObject);
		}
	}
}
