/*
 * Clears an area of enemies. It counts every Health under the enemies object, registers as their
 * listener, and decrements on each Die message, optionally mirroring the count on the HUD counter.
 * Update notices zero and schedules MissionComplete once, after the delay.
 */
using UnityEngine;

public class LimpiezaPueblo : MonoBehaviour 
{
	public GameObject enemies;
	public bool activarContadorEnemigos;
	
	private Health[] health;
	private int enemiesCount;
	
	private bool missionComplete;
	public float missionCompleteDelay = 4;
	
	void Awake () 
	{
		// Gathered in Awake so Start can register with each one.
		health = enemies.GetComponentsInChildren<Health>();
	}
	
	void Start()
	{
		enemiesCount = health.Length;
		foreach(Health child in health)
		{
			child.RegisterObjectListener(gameObject);
		}
		
		if(activarContadorEnemigos)
		{
			GlobalPointers.Instance.playerHUD.hudCounter.ShowHUDCounter(0);
			GlobalPointers.Instance.playerHUD.hudCounter.SetHUDCounter(enemiesCount.ToString());
		}
	}
	
	void Die()
	{
		enemiesCount--;
		if(activarContadorEnemigos)
		{
			GlobalPointers.Instance.playerHUD.hudCounter.SetHUDCounter(enemiesCount.ToString());
		}
	}
	
	void Update()
	{
		// Three enemies start the count at 3, three Die messages bring it to 0, and the invoke is
		// scheduled once; with no Health children it fires on the first Update.
		if(!missionComplete && enemiesCount == 0)
		{
			missionComplete = true;
			Invoke("MessageMissionComplete", missionCompleteDelay);
		}
	}
	
	[ContextMenu ("Mission Complete")]
	private void MessageMissionComplete()
	{
		if(activarContadorEnemigos)
		{
			GlobalPointers.Instance.playerHUD.hudCounter.HideHUDCounter();
		}
		CancelInvoke();
		SendMessage("MissionComplete", SendMessageOptions.DontRequireReceiver);
	}

}
