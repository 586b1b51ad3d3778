/*
 * When the dialog ends, turns the enemy on as an attacker, resets it and re-enables its health
 * script.
 */
using UnityEngine;

public class EnableEnemyAiOnDialogEnd : MonoBehaviour {
	
	public Enemy enemy;
	
	void DialogOver(){
		enemy.enabled = true;
		enemy.type = Enemy.EnemyType.Attack;
		enemy.ResetObject();
		enemy.characterPointers.healthScript.enabled = true;
	}
}
