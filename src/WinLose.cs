/*
 * Detects victory: each physics step counts enemies with health at or below zero. Once isStart is
 * set and all enemies are down, it calls UIPlayMode.WinLose a single time, guarded by isWL.
 */
using UnityEngine;

public class WinLose : MonoBehaviour {

	public GameObject[] Enemy;
	public bool isWL;
	public int aiCount;

	void Start () {
		aiCount = 0;
		isWL = false;
	}
	public void GetEnemy(){
		Enemy = GameObject.FindGameObjectsWithTag ("Enemy");
	}
	void FixedUpdate () {

		aiCount = 0;
		for(int i = 0; i < Enemy.Length; i++){
			if (Enemy [i].GetComponent<EnemyHealth> ().Health <= 0) {
				aiCount++;
			}
		}
		if (UIPlayMode.isStart == true && isWL == false && aiCount == Enemy.Length) {
			UIPlayMode.isWin = true;
			UIPlayMode.isTime = false;
			UIPlayMode.WinLose ();
			isWL = true;
		}

	}
}
