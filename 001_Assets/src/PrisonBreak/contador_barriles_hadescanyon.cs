/*
 * Tracks the barrels left: StateSetup waits a frame, registers with each HitObject and sums their
 * dieCount onto the HUD counter; each Die(count) subtracts and sends GiveReward once the total
 * reaches zero or below.
 */
using UnityEngine;
using System.Collections;

public class ContadorBarrilesHadesCanyon : MonoBehaviour {

	public HitObject[] barriles;
	private float totalBarriles;

	IEnumerator StateSetup () 
	{
		yield return null;
		for(int i = 0; i < barriles.Length; i++)
		{
			barriles[i].RegisterDieListener(gameObject);
			totalBarriles += barriles[i].dieCount;
		}
		GlobalPointers.Instance.playerHUD.hudCounter.ShowHUDCounter(1);
		GlobalPointers.Instance.playerHUD.hudCounter.SetHUDCounter(totalBarriles.ToString());
	}
	
	void Die(int count)
	{
		totalBarriles -= count;
		GlobalPointers.Instance.playerHUD.hudCounter.SetHUDCounter(totalBarriles.ToString());
		if(totalBarriles <= 0)
			SendMessage("GiveReward");
	}
}
