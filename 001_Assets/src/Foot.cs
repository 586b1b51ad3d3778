/*
 * A trigger sphere on a character's foot. It tells any touched collider that carries
 * CollisionParticleEffect to emit its effect at the foot's position.
 */
using UnityEngine;

[RequireComponent(typeof(SphereCollider))]
[RequireComponent(typeof(Rigidbody))]
public class Foot : MonoBehaviour {
	
	private CollisionParticleEffect collisionParticleEffect;
	
	void OnTriggerEnter(Collider other){
		collisionParticleEffect = other.GetComponent("CollisionParticleEffect") as CollisionParticleEffect;
		if(collisionParticleEffect){
			other.gameObject.SendMessage("EmitEffect", transform.position, SendMessageOptions.DontRequireReceiver);
		}
	}
	
	void Reset(){
		// Kinematic plus trigger lets the foot report contacts without being pushed by physics.
		rigidbody.isKinematic = true;
		collider.isTrigger = true;
	}
	
}
