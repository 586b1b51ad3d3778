/*
 * Gives a scene object health that projectile, melee and splash hits reduce, optionally shown on a
 * HUD life bar and flashed with a hit material. Hits can be forwarded to the parent instead of
 * applied here. When health reaches zero, MessageDestroy runs once. It spawns a sprite effect,
 * broadcasts Explosion and sends Die locally and to a registered listener, or it passes
 * MessageDestroy on to the children instead. It can also open a game-over menu and remove the
 * GameObject at the end of the frame.
 */
using UnityEngine;
using System.Collections;

public class HitObject : MonoBehaviour 
{
	public float minTimeBetweenParticleEffects = 0.3f;
	private FxManager fxManager;
	public float healthToDestroy = 30;
	private float currentHealth;
	private Transform myTransform;
	private Transform myParent;
	private GameObject myGameObject;
	
	private bool destroyMessageSent;

	public bool canDestroy;
	public bool destroyObject;
	
	public Material normalMaterial;
	public Material gotHitMaterial;
	public Renderer objectRenderer;
	
	public bool showHealthBar;
	public int indexHealthBar = 1;
	
	public int indexDestroySpriteEffect;
	public int indexSpriteAnimation;
	public bool disableInSurvival = true;
	private UIProgressBar healthProgressBar;
	
	public bool reportHitToParent;
	public bool reportExplosionToChildren;
	public bool IsDestroyed {get{ return isDestroyed;}}
	private bool isDestroyed;
	
	public bool gameOverOnDeath;
	public string gameOverMessage;
	public float hitFlashTime = 0.2f;

	public int dieCount = 1;
	private GameObject dieListener;
	
	void Awake()
	{
		fxManager = FindObjectOfType(typeof(FxManager)) as FxManager;
		
		myTransform = GetComponent(typeof(Transform)) as Transform;
		myParent = myTransform.parent;
		
		myGameObject = gameObject;
		
		// On hard difficulty health is scaled before it is copied into currentHealth, so the
		// default 30 becomes 36 and the bar still starts full.
		if( GameState.Instance.difficulty == GameState.DIFFICULY.HARD )
		{
			healthToDestroy *= 1.2f;
		}
		
		currentHealth = healthToDestroy;
	}

	IEnumerator Start()
	{
		//Deactive hitObject if mission is survival mode
		if( disableInSurvival && GlobalPointers.Instance.levelStateController.currentState == Mission.MISION_TYPE.Survival )
		{
			// With canDestroy false, ApplyDamage ignores all damage from this point on.
			canDestroy = false;
			enabled = false;
		}
		else
		{		
			if( showHealthBar )
			{
				healthProgressBar = GlobalPointers.Instance.playerHUD.extraLifeBars[indexHealthBar];
				
				if( healthProgressBar )
				{
					healthProgressBar.Value = currentHealth/healthToDestroy;
					
					// The bar value is set first, and the bar is shown one frame later.
					yield return null;
					
					GlobalPointers.Instance.playerHUD.ShowLifebar( indexHealthBar );
				}
			}
		}
		
		if(normalMaterial)
		{
			objectRenderer.material = normalMaterial;
		}
	}
	
	void HitWithProjectile( ProjectileHitInfo projectileInfo )
	{
		if( reportHitToParent && myParent != null )
		{
			// The parent receives the hit as HitWithProjectile, but the hit flash below still
			// plays on this object.
			myParent.SendMessage( "HitWithProjectile", projectileInfo );
		}
		else
		{
			ApplyDamage( projectileInfo.power );
		}
			
		if(gotHitMaterial)
		{
			EnterHitState();
		}
	}
	
	void HitWithMelee( ProjectileHitInfo projectileInfo )
	{
		if( reportHitToParent  && myParent != null )
		{
			// Melee hits are forwarded under the HitWithProjectile message name, so the parent
			// handles them as projectile hits.
			myParent.SendMessage( "HitWithProjectile", projectileInfo );
		}
		else
		{
			ApplyDamage( projectileInfo.power );
		}

		if(gotHitMaterial)
		{
			EnterHitState();
		}
	}
	
	void ApplyDamage( float hit )
	{
		if( canDestroy && !isDestroyed )
		{
			// Damage is applied only while canDestroy is true and the object is not yet destroyed.
			// The bar ratio can go below zero: 36 health taking 50 damage gives -14/36.
			currentHealth -= hit;
		
			if( healthProgressBar )
			{
				healthProgressBar.Value = currentHealth/healthToDestroy;
				
				GlobalPointers.Instance.playerHUD.ShakeLifebar( indexHealthBar );
			}
		
			if( currentHealth <= 0 )
			{
				// The game-over sequence runs only for objects that show a health bar and have
				// gameOverOnDeath set.
				if( showHealthBar && !isDestroyed && gameOverOnDeath )
				{
					StartCoroutine( "ShowGameOverMenu" );
				}
			
				isDestroyed = true;
				MessageDestroy();
			}
		}
	}
	
	void ApplySplashDamage( SplashDamageInfo damageInfo )
	{
		ApplyDamage( damageInfo.damage );
	}
	   
	IEnumerator ShowGameOverMenu()
	{
		GlobalPointers.Instance.gameUI.gameOverMenu.SetGameOverText( gameOverMessage  );
		
		GlobalPointers.Instance.deathEffect.StartDeathEffect();
		
		// Leaves one second between the death effect starting and the game-over menu appearing.
		yield return new WaitForSeconds( 1 );
		
		GlobalPointers.Instance.gameUI.gameOverMenu.ShowGameOverMenu();
	}
	
	[ContextMenu( "Explode")]
	void MessageDestroy()
	{
		//Avoid double MessageDestroy effects from different hit objects with the same parent
		if( destroyMessageSent )
			return;
		
		destroyMessageSent = true;
				
		// BroadcastMessage also reaches this object, but the flag set above makes that call return
		// at once. Each child runs its own guarded MessageDestroy, and the effects and Die
		// messages in the else branch are skipped here.
		if( reportExplosionToChildren )
		{
			BroadcastMessage( "MessageDestroy" );
		}
		else
		{
			//SpriteEffectsexplosion
			if( indexDestroySpriteEffect >= 0 )
			{
				// A negative indexDestroySpriteEffect skips the sprite explosion.
				fxManager.GetSpriteEffect( myTransform.position, indexDestroySpriteEffect, indexSpriteAnimation );
			}
			
			//Force explosion to child objects
			myGameObject.BroadcastMessage( "Explosion", SendMessageOptions.DontRequireReceiver );
			
			//Report death to Entity Controller
			SendMessage( "Die", SendMessageOptions.DontRequireReceiver );
			
			//Report death to anyone that's listening
			if(dieListener)
			{
				// The listener receives dieCount along with Die.
				dieListener.SendMessage("Die", dieCount, SendMessageOptions.DontRequireReceiver);
			}
		}
		
		//Remove from scene hievarchy		
		if( destroyObject )
			StartCoroutine( "DestroyObject" );
	}
	
	IEnumerator DestroyObject()
	{
		//Wait until the end of the frame
		yield return new WaitForEndOfFrame();
			
		Destroy( gameObject );
	}
	
	void UnlockEffectEmission()
	{
	}
	
	public void EnterHitState()
	{
		if(gotHitMaterial)
		{
			objectRenderer.material = gotHitMaterial;
			// Cancelling first restarts the countdown, so repeated hits keep the hit material on
			// until hitFlashTime after the last hit.
			CancelInvoke( "ExitHitState" );
			Invoke( "ExitHitState", hitFlashTime );
		}
	}
	
	public void ExitHitState()
	{
		objectRenderer.material = normalMaterial;
	}
	
	private void ResetObject()
	{
		// Restores full health and clears both flags so the object can be damaged and destroyed
		// again.
		currentHealth = healthToDestroy;
		isDestroyed = false;
		destroyMessageSent = false;
	}
	
	public void RegisterDieListener(GameObject listener)
	{
		// Only one listener is kept; a new registration replaces the previous one.
		dieListener = listener;
	}
	
	void OnDisable()
	{
		// Hides the HUD bar only if one was bound in Start.
		if( healthProgressBar )
		{
			GlobalPointers.Instance.playerHUD.HideLifebar( indexHealthBar ); 
		}
	}
}
