/*
 * Hides every border object in b, then shows one chosen at random.
 */
using UnityEngine;

public class Borders : MonoBehaviour 
{
	public GameObject[] b;

	void Start () 
	{
		for(int i=0;i<b.Length;i++)
		{
			b[i].SetActive(false);
		}
		b [Random.Range (0, b.Length)].SetActive (true);
	}
}
