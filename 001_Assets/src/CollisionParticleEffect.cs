/*
 * When sent EmitEffect, as Foot does on trigger contact, plays the FxManager particle effect
 * number indexParticleEffect at the given point.
 */
using UnityEngine;

public class CollisionParticleEffect : MonoBehaviour {
	
	private FxManager fxManager;
	
	public int indexParticleEffect;
	
	void Awake () {
		fxManager = FindObjectOfType(typeof(FxManager)) as FxManager;
	}
	
	void EmitEffect(Vector3 pos){
		fxManager.GetParticleEffect(pos, indexParticleEffect);
	}
}
