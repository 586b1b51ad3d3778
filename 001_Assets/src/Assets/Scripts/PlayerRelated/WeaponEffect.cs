/*
 * Spawns one effect through the FxManager at this transform. It picks a sprite, detonator, aligned
 * particle or plain particle effect, checked in that order. It then blocks further emission for
 * minTimeBetweenParticleEffects seconds.
 */
using UnityEngine;

public class WeaponEffect : MonoBehaviour 
{
	public float minTimeBetweenParticleEffects;
	private FxManager fxManager;
	public bool detonatorExplosion;
	
	public bool spriteEffect;
	
	public bool alignWithTransform;
	public int indexParticleEffect;
	
	public int spriteAnimationIndex;
	public Vector3 spriteEffectScale = Vector3.one;
	
	public bool randomizeAnimationIndex;
	public int minRand;
	public int maxRand = 1;
	
	public Transform myTransform;
	
	private bool effectEmissionEnabled = true;
	
	void Awake()
	{
		if( !myTransform )
		{
			myTransform = GetComponent<Transform>();
		}
	}
	
	void Start()
	{
		// fxManager is fetched in Start, so EmitEffect must not be called before Start has run.
		fxManager = GlobalPointers.Instance.fxManager;
	}
	
	public void EmitEffect()
	{
		if( effectEmissionEnabled )
		{
			if( spriteEffect )
			{
				if( randomizeAnimationIndex )
				{
					// Random.Range with ints excludes its upper bound, so the +1 makes maxRand
					// reachable: minRand 0 and maxRand 1 give 0 or 1.
					spriteAnimationIndex = Random.Range( minRand, maxRand + 1 );
				}
				fxManager.GetSpriteEffect( myTransform.position, indexParticleEffect, spriteAnimationIndex, spriteEffectScale );
			}
			else if( detonatorExplosion )
			{
				fxManager.GetDetonatorEffect( myTransform.position, indexParticleEffect );
			}
			else if( alignWithTransform)
			{
				fxManager.GetParticleEffect( myTransform.position, myTransform.forward, indexParticleEffect );
			}
			else
			{
				fxManager.GetParticleEffect( myTransform.position, indexParticleEffect );
			}
			
			// Emission stays locked until UnlockEffectEmission runs, so calls during the cooldown
			// are dropped.
			effectEmissionEnabled = false;
			
			Invoke( "UnlockEffectEmission", minTimeBetweenParticleEffects );
		}
	}
	
	void UnlockEffectEmission()
	{
		effectEmissionEnabled = true;
	}
}
