/*
 * Hides the molotov and its fuse emitter, then triggers the explosion one frame later. ResetObject
 * restores them.
 */
using UnityEngine;
using System.Collections;

public class MolotovAway : MonoBehaviour {

	public Transform molotov;
	public ParticleEmitter mecha;
	private WeaponEffect effect;

	void Awake() {
		effect = ( WeaponEffect ) gameObject.GetComponent(typeof(WeaponEffect));
	}
	public IEnumerator Inmolar() {
		yield return null;
		molotov.renderer.enabled = false;
		mecha.emit = false;
		mecha.ClearParticles();
		effect.EmitEffect();
		SendMessage ( "Explosion", SendMessageOptions.DontRequireReceiver );
	}
	
	void ResetObject() {
		molotov.renderer.enabled = true;
		mecha.emit = true;
	}
}
