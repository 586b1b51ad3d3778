using UnityEngine;
using System.Collections;

///<summary>
///Holds references to frecuently used controller scripts and game elements. The pointers are set up in the inspector: Mainly CharacterPointers class and the relevant controller script.
///Care should be taken when refactoring public pointer variables, because the Laboratory scripts pool calls to EnemyPointers, which will find nulls.
///</summary>
public class EnemyPointers : MonoBehaviour 
{
	public Transform characterControllerTransform;
	public Enemy enemyAIController;
	public Health health;
	public RadarTargetController targetController;
	public CharacterPointers characterPointers;
	
	/// <summary>
	/// Health and target come from CharacterPointers when one is found. GetComponent is used only
	/// as a fallback.
	/// </summary>
	void Awake()
	{
		//Only pointers should be used: Search through game object
		if( !characterPointers )
		{
			characterPointers = characterControllerTransform.gameObject.GetComponent<CharacterPointers>();
		}
		
		if( characterPointers )
		{
			health = characterPointers.healthScript;
			targetController = characterPointers.targetController;
		}
		else
		{
			if( !health )
			{
				health = enemyAIController.gameObject.GetComponent<Health>();
			}
			
			if( !targetController )
			{
				targetController = characterControllerTransform.gameObject.GetComponent<RadarTargetController>();
			}
		}
	}

	void InitObjectState()
	{
		// The enemy is parked far outside the play area instead of being deactivated.
		characterControllerTransform.position = new Vector3( -10000, 1000, -1000 );
		targetController.DissableTarget();
		characterPointers.characterGroundFX.HideShadow();
	}
	
	void DissableTarget()
	{
		targetController.DissableTarget();
	}
	
	void ResetObject()
	{
		StartCoroutine( ResetObjectCoroutine() );
	}
	
	IEnumerator ResetObjectCoroutine()
	{
		//We only want resetting of ragdoll in case spawning is outside the frustrum of the camera. This could improve performance avoiding calls to SetActiveRecursively
		if( !characterPointers.characterRenderer.isVisible )
		{
			characterPointers.healthScript.ToggleSpawnInvincibility( true );
		}
		characterPointers.healthScript.ResetHealth();
		characterPointers.weaponManager.ResetWeapons();
		// Waiting one frame lets the health and weapon resets settle before the controller object
		// gets ResetObject. DontRequireReceiver means nothing fails if no script handles it.
		yield return null;
		characterControllerTransform.SendMessage( "ResetObject", SendMessageOptions.DontRequireReceiver );
	}

	void ResetObjectState()
	{
		characterControllerTransform.position = new Vector3( -10000, 1000, -1000 );
		targetController.DissableTarget();
		characterPointers.charDeathScript.ToggleRagdoll( false );
		characterPointers.healthScript.ResetHealth();
		// This is deactivated last, after the position, ragdoll and health have been reset.
		characterControllerTransform.gameObject.active = false;
	}
	
	public void EnableTarget()
	{
		targetController.EnableTarget();
	}
	
	void OnDestroy()
	{
		characterControllerTransform = null;
		enemyAIController = null;
		health = null;
		targetController = null;
		characterPointers = null;
	}
}
