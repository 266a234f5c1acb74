/*
 * Shows one enemy from OB_ENEMY by hiding all of them, then activating the one at index_.
 */
using UnityEngine;

public class Monster_Taming : MonoBehaviour {
	public GameObject[] OB_ENEMY;

	void Start () {
	
	}

	void Set_Ob_Enemy(int index_){
		for (int i = 0; i < OB_ENEMY.Length; i++) {
			OB_ENEMY[i].SetActive(false);
		}
		OB_ENEMY [index_].SetActive (true);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
