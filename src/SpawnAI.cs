using UnityEngine;

public class SpawnAI : MonoBehaviour {
	public Transform[] Skins;
	// Use this for initialization
	void Start () {
		// Picks 0 to 13, the upper bound excluded. A match with the player's skin retries by
		// calling Start again.
		int spawn = Random.Range (0, 14);
		if(spawn != PlayerPrefs.GetInt("Skin")){
			Instantiate(Skins[spawn],this.transform.position,Quaternion.identity);
		}
		else {
			spawn = Random.Range (0, 14);
			Start();
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
