/*
 * Spawns a copy of the Sounds prefab at the origin and keeps it alive across scene loads.
 */
using UnityEngine;

public class DontDestroy : MonoBehaviour {
    public GameObject Sounds;
	// Use this for initialization
	void Start () {
        GameObject s = Instantiate(Sounds, Vector3.zero, Quaternion.identity) as GameObject;
        DontDestroyOnLoad(s);
	}
}
