/*
 * Releases the rocks to physics, then triggers the explosion one frame later, so the rocks are
 * already non-kinematic when it runs. StartEffect can also be run from the inspector's context
 * menu.
 */
using UnityEngine;
using System.Collections;

public class ExplosiveRockSlide : MonoBehaviour {
	
	public Rigidbody[] rocks;
	public MultiExplosion explosion;
	
	[ContextMenu("Explode")]
	public void StartEffect(){
		StartCoroutine("EffectCoroutine");
	}
	
	IEnumerator EffectCoroutine(){
		 ActivateRocks();
		yield return null;
		explosion.Explode();
	}
	
	void ActivateRocks(){
		for(int i = 0; i < rocks.Length; i ++){
			rocks[i].isKinematic = false;
		}
	}
}
