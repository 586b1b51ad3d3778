/*
 * Plain holder pairing a weapon id with an ammo amount, sent by AmmoPickup.
 */
using UnityEngine;

public class WeaponAmmo {
 	public int weaponID;
	public int amount;
}
