/*
 * Sets up a bounty mission with one main boss and any number of extra bosses. At start it can
 * point the follow arrow, switch bosses flagged to attack the player, and register this object as
 * listener on every boss Health. Each Die message rechecks all bosses and hides the icons of dead
 * ones. Only when the main boss and every extra boss are dead does it either hand off to the enemy
 * waves, waiting for EnemyWavesEnd, or send GiveReward at once.
 */
using UnityEngine;

public class BountyHunter : MonoBehaviour {
	
	//Show arrow on appear
	public bool setArrowTarget = false;
	public Transform startingArrowTarget;	
	
	//regular boss
	public GameObject bossIcon;
	public bool bossAttacksPlayerAtStart = false;
	public Enemy bossAI;
	public Health healthBoss;
	
	[System.Serializable]
	public class BountyHunterBoss
	{
		public GameObject bossIcon;
		public bool bossAttacksPlayerAtStart = false;
		public Enemy bossAI;
		public Health healthBoss;
	}
	
	public BountyHunterBoss[] extraBosses;
	public FollowArrow followArrow;
	public EnemyWaves waves;
	
	void Start () {
		if(setArrowTarget && startingArrowTarget)
		{
			followArrow.SetTarget(startingArrowTarget);
		}
		
		if(bossAttacksPlayerAtStart && bossAI)
		{
			bossAI.type = Enemy.EnemyType.AttackTarget;
			bossAI.SetIndexAttackTarget(bossAI.indexAttackTarget);
		}
		
		healthBoss.RegisterObjectListener(gameObject);
		
		if(extraBosses.Length > 0)
		{
			for (int i = 0; i < extraBosses.Length; i++)
			{
				if(extraBosses[i].bossAttacksPlayerAtStart && extraBosses[i].bossAI)
				{
					extraBosses[i].bossAI.type = Enemy.EnemyType.AttackTarget;
					extraBosses[i].bossAI.SetIndexAttackTarget(extraBosses[i].bossAI.indexAttackTarget);
				}
				
				extraBosses[i].healthBoss.RegisterObjectListener(gameObject);
			}
		}
	}
	
	/// <summary>
	/// Arrives for any registered boss, so the main boss is rechecked each time instead of being
	/// assumed dead.
	/// </summary>
	private void Die()
	{
		if(healthBoss.IsDeath && bossIcon)
		{
			//make sure everything is good
			bossIcon.SetActiveRecursively(false);
		}
		
		//check other bosses
		bool allExtraBossesDeath = true;
		
		if(extraBosses.Length > 0)
		{
			for (int i = 0; i < extraBosses.Length; i++)
			{
				if(extraBosses[i].healthBoss.IsDeath)
				{
					if(extraBosses[i].bossIcon)
					{
						extraBosses[i].bossIcon.SetActiveRecursively(false);
					}
				}
				else
				{
					allExtraBossesDeath = false;
				}
			}
		}
		
		if(healthBoss.IsDeath && allExtraBossesDeath)
		{
			//if there are waves to fight, start them
			if(waves)
			{
				// In this branch the reward is not sent here; EnemyWavesEnd below sends it.
				waves.RegisterObjectListener(gameObject);
				waves.StopWaves();
			}
			else
			{
				SendMessage("GiveReward", SendMessageOptions.DontRequireReceiver);
			}
		}
	}
	
	private void EnemyWavesEnd()
	{
		SendMessage("GiveReward", SendMessageOptions.DontRequireReceiver);
	}
}
