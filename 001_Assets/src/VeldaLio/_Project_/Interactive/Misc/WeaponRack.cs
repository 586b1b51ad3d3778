/*
 * Builds a Hashtable on Awake that maps each default weapon's uniqueID, read from its Weapon
 * component, to that weapon's GameObject. AddWeapon fills the same table at any later time.
 */
using UnityEngine;
using System.Collections;

public class WeaponRack : MonoBehaviour {
	
	private const string weaponsPath="Weapons";

	public GameObject[] defaultWeapons;

	private Hashtable weaponsHastable;

	void Awake()
	{
		weaponsHastable = new Hashtable( defaultWeapons.Length );
		
		for(int i = 0; i < defaultWeapons.Length; i++)
		{
			AddWeapon( defaultWeapons[i] );
		}
	}

	public void AddWeapon( GameObject weapon )
	{
		Weapon weaponScript = weapon.GetComponent<Weapon>();
		// Hashtable.Add throws ArgumentException if two weapons share a uniqueID, so the IDs must
		// be distinct. A GameObject without a Weapon component gives a null weaponScript, and
		// reading uniqueID then throws.
		weaponsHastable.Add( weaponScript.uniqueID, weapon );
	}

	private void LoadWeaponLinks()
	{
		Object[] weaponPrefabs = Resources.LoadAll(weaponsPath);
		

		for(int i = 0; i < weaponPrefabs.Length; i++)
		{
		}
	}

	public class WeaponLink
	{
		public int id;
		public string path;
	}
}
