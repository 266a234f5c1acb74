/*
 * Makes the character strike back at whoever hit it, unless a command is already issued or that
 * attacker is dead.
 */
using UnityEngine;

public class Hero : MonoBehaviour {
	private CharController charController;
	private Alive alive;

	void Start () {
		charController = GetComponent<CharController>();
		alive = GetComponent<Alive>();
	}

	public bool IsDead(){
		return alive.IsDead;
	}

	void OnGotHit(Fighter attacker){
		Alive attackerAlive = attacker.GetComponent<Alive>();
		if(!charController.CommandIssued && !attackerAlive.IsDead){
			charController.Command_Attack(attackerAlive);
		}
	}
}
