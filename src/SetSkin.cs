using UnityEngine;

public class SetSkin : MonoBehaviour {
	public Transform[] Skins;
	// Use this for initialization
	void Start () {
		// The Skin value must index into Skins. The camera then follows the spawned skin's "Head"
		// child.
		Transform player = Instantiate(Skins[PlayerPrefs.GetInt ("Skin")],this.transform.position,Quaternion.identity) as Transform;
		Camera.main.GetComponent<SmoothCamera> ().target = player.FindChild("Head");
	}
	// Update is called once per frame
	void Update () {
	
	}
}
