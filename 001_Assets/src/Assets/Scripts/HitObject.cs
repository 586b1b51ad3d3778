/*
 * Caches the scene's GlobalAmmunitionManager in Awake for subclasses.
 */
using UnityEngine;

public class HitObject2 : MonoBehaviour {
	
	protected GlobalAmmunitionManager ammoManager;
	
	void Awake() {
		ammoManager = FindObjectOfType(typeof(GlobalAmmunitionManager)) as GlobalAmmunitionManager;
	}
}
