using UnityEngine;

/*gen docs
@class TimeBomb

Script que controla la bomba de tiempo del robot cuando le disparan. 

Debe ir añadido en el prefab en la que se encuentre la Bomba de Tiempo para que
pueda activarse.

gen*/
public class TimeBomb : MonoBehaviour {
	
	public bool triggerOnHit;
		
/* gen vars
@var float time

Tiempo en que la bomba va a explotar.

@var float randTimeOffset

Variación aleatoria máxima, en más o en menos, del tiempo de explosión.

gen */
	public float time;
	public float randTimeOffset;
	
	private bool triggered;

	/// <summary>
	/// Runs when the bullet returns to its pool. It drops a pending explosion and re-arms Trigger,
	/// so a reused bullet does not explode.
	/// </summary>
	void BulletRecycle() {
		CancelInvoke( "ExplodeBomb" );
		triggered = false;
	}
	
	void Hit() {
		if( triggerOnHit ) {
			Trigger();
		}
	}
	
	/// <summary>
	/// Only the first call schedules the explosion until BulletRecycle. The delay is time ±
	/// randTimeOffset, so 3 ± 0.5 gives 2.5 to 3.5 seconds.
	/// </summary>
	public void Trigger() {
		if( triggered ) {
			return;
		}
		
		triggered = true;
		
		Invoke( "ExplodeBomb", time + Random.Range( -randTimeOffset, randTimeOffset ) );
	}
	
	private void ExplodeBomb() {
		CancelInvoke( "DoExplosion" );
		SendMessage( "DoExplosion" );
	}
}
