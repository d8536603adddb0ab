/*
 * Spawns both fighters from the Skins prefabs at P1S and P2S. Outside the Multiplayer scene, the
 * saved P1 and P2 choices are used. In Multiplayer, the saved Skin goes to the side picked by
 * PlayerCount, which is 0 or 1, and the random OPCount skin goes to the other. Each spawn is then
 * renamed, its Head child is renamed, and only its own P1 or P2 script is left on.
 */
using UnityEngine;

public class Spawner : MonoBehaviour
{
	public Transform[] Skins;
	public Transform P1S;
	public Transform P2S;
	public Transform p1;
	public Transform p2;
	public static int PlayerCount;

	public int OPCount;


	void Start  () 
	{
		PlayerCount = Random.Range (0, 2);
		MPModeUI.nameB = true;
		// The integer form of Random.Range excludes the upper bound, giving 0–15, so Skins needs
		// at least 16 entries.
		OPCount=Random.Range (0, 16);
		PlayerPrefs.SetInt ("OPCount", OPCount);
		if (Application.loadedLevelName != "Multiplayer")
		{
			p1 = Instantiate(Skins[PlayerPrefs.GetInt("P1")],P1S.position,Quaternion.identity) as Transform;
			 p2 = Instantiate(Skins[PlayerPrefs.GetInt("P2")],P2S.position,Quaternion.identity) as Transform;
		}
		if (Application.loadedLevelName == "Multiplayer" && PlayerCount ==0) 
		{
			p1=Instantiate(Skins[PlayerPrefs.GetInt("Skin")],P1S.position,Quaternion.identity) as Transform;
			p2=Instantiate(Skins[OPCount],P2S.position,Quaternion.identity) as Transform;
		}
		if (Application.loadedLevelName == "Multiplayer" && PlayerCount ==1) 
		{
			p2=Instantiate(Skins[PlayerPrefs.GetInt("Skin")],P2S.position,Quaternion.identity) as Transform;
			p1=Instantiate(Skins[OPCount],P1S.position,Quaternion.identity) as Transform;
		}
		p1.name = "P1";
		p2.name = "P2";
		p1.FindChild ("Head").name = "P1Head";
		p2.FindChild ("Head").name = "P2Head";
			p1.gameObject.GetComponent<move> ().enabled = false;
			p1.gameObject.GetComponent <PlayerHealth> ().enabled =false;
			p1.gameObject.GetComponent<P1> ().enabled = true;
			p1.gameObject.GetComponent <P2> ().enabled =false;
			p2.gameObject.GetComponent<move> ().enabled = false;
			p2.gameObject.GetComponent <PlayerHealth> ().enabled =false;
			p2.gameObject.GetComponent<P2> ().enabled = true;
			p2.gameObject.GetComponent <P1> ().enabled =false;
		
	}

}
