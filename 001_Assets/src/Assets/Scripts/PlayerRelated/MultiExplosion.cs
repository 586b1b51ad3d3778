/*
 * Fires a burst of sprite explosions at randomly chosen points, one every frequency seconds for
 * time seconds, and pushes rigidbodies in range with explosion force.
 */
using UnityEngine;

public class MultiExplosion : MonoBehaviour
{
	public Transform[] explosionPoint;
	public FxManager fxManager;
	public float explosiveForce;
	public float explosiveForceRadius;
	public LayerMask explosionForceMask;
	public float frequency = 0.2f;
	public float time = 5;
	
	public bool explodeOnlyOnce;
	private bool exploded;
	private Collider[] colliders;

	[ContextMenu("Explode")]
	public void Explode()
	{
		if( explodeOnlyOnce && exploded )
			return;
			
		SendMessage( "MultiExplosionStarted", SendMessageOptions.DontRequireReceiver );
		
		// With the defaults 0.2 and 5, the first explosion fires at once and about 25 follow.
		// StopExplosion cancels every pending invoke on this component.
		InvokeRepeating( "StartExplosion", 0, frequency );
		Invoke( "StopExplosion", time );
	}
	
	void StartExplosion()
	{
		// exploded is set only when the first explosion actually fires, so explodeOnlyOnce blocks
		// later Explode calls from then on.
		exploded = true;
		
		int randomIndex = Random.Range( 0, explosionPoint.Length ); 
		
		fxManager.GetSpriteEffect( explosionPoint[randomIndex].position, 0, 0, Vector3.one );
		
		colliders = Physics.OverlapSphere( explosionPoint[randomIndex].position, explosiveForceRadius, explosionForceMask );
		
		if( explosiveForce > 0 )
		{
			foreach( Collider col in colliders )
			{
				if( !col )
					continue;
				
				if( col.rigidbody )
				{
					// The final argument, 3, is the upward modifier that lifts the push point.
					col.rigidbody.AddExplosionForce( explosiveForce, explosionPoint[randomIndex].position, explosiveForceRadius, 3 );
				}
			}
		}
	}
	
	void StopExplosion()
	{
		CancelInvoke();
	}
}
