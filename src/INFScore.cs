using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds no state, and its Start and Update do nothing.
/// </summary>
public class INFScore : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    
	}
}
