/*
 * When an Enemy-tagged collider enters, starts its SuperPowerTimer, sends BossInTrench(false),
 * then deactivates this trench.
 */
using UnityEngine;

public class SuperPowerTrench : MonoBehaviour 
{

void OnTriggerEnter (Collider other)
{
	if(other.gameObject.tag == "Enemy")
	{
		other.SendMessage("SuperPowerTimer");
		other.SendMessage("BossInTrench",false);
		gameObject.active = false;
	}
}
}
