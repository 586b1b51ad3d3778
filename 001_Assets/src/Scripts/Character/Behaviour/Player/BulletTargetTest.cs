/*
 * Moves the hit particle emitter to each projectile hit position and emits there.
 */
using UnityEngine;

public class BulletTargetTest : MonoBehaviour {
	public ParticleEmitter targetHitParticleEffect;

	void HitWithProjectile( ProjectileHitInfo projectileInfo ) {
		targetHitParticleEffect.transform.position = projectileInfo.hitPosition;
		targetHitParticleEffect.Emit();
	}
}
