/*
 * On the player's trigger entry, sends Inmolar to molotovAway and disables itself until
 * ResetObject re-enables it.
 */
using UnityEngine;

public class LocoInmolar : MonoBehaviour {
public	CharacterPointers characterPointers;
public MolotovAway molotovAway;

void OnTriggerEnter(Collider other)
{
	if(other.CompareTag("Player") && enabled)
	{
		Inmolar();
	}
}
	
public void Inmolar()
{
	molotovAway.SendMessage("Inmolar");
	enabled = false;
}

public void ResetObject()
{
	enabled = true;
}
}
